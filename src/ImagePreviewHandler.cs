/*
 * Sets the sprite on this object's Image to a shop-world preview whenever Space is held or
 * SetPreviewImage1 is called. The preview is chosen by the shop handler's selected world index.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ImagePreviewHandler : MonoBehaviour
{
	Image myImageComponent1;

	public Sprite preview0_1;
	public Sprite preview0_2;

	public Sprite preview1_1;
	public Sprite preview1_2;
	

	// Use this for initialization
	void Start ()
	{
		myImageComponent1 = GetComponent<Image>();
	}
    
	void Update()
	{
		//set preview image 1
		if (Input.GetKey(KeyCode.Space))
		{
			SetPreviewImage1();
		}
	}

	public void SetPreviewImage1()
	{
   		// The index is read again on every call, so a new selection in the shop takes effect at
   		// once; any index other than 0 or 1 leaves the sprite unchanged.
   		int buttonIndex = GameObject.Find("ShopHandler").GetComponent<shopHandler>().selectedWorldIndex;
		if (buttonIndex == 0) {
            myImageComponent1.sprite = preview0_1;
        }
        if (buttonIndex == 1) {
            myImageComponent1.sprite = preview1_1;
        }

	}
}

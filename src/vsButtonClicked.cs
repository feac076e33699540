/*
 * Flips the static vsPlayer flag on each button click and toggles the button animator's vsClicked
 * bool along with it.
 */
using UnityEngine;
using UnityEngine.UI;
public class vsButtonClicked : MonoBehaviour
{
    public Button button;
    public static bool vsPlayer;
    private Animator anim;
    // Start is called before the first frame update
    void Start()
    {
        // It is reset to true each time this object starts, because a static keeps its value
        // across scene loads.
        vsPlayer = true;

        button = GetComponent<Button>();
        button.onClick.AddListener(ChangeVSButton);

        anim = button.gameObject.GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    void ChangeVSButton()
    {
        bool animateVs = anim.GetBool("vsClicked");
        
        if (animateVs == true)
        {
            anim.SetBool("vsClicked", false);
        }
        else
        {
            anim.SetBool("vsClicked", true);
        }



        // The animator bool and vsPlayer flip together, so they stay in step only as long as
        // nothing else sets either one.
        vsPlayer = !vsPlayer;
    }
}

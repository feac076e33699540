/*
 * Runs the start menu's number pick. A click on the attached button fires the picking trigger and
 * pushes the four number objects with physics. The next mouse click in picking mode then raycasts
 * for a number. The picked object's name (3, 5, 7 or 11) sets the button's sprite and scale, and
 * is stored in the static numGameLength, which keeps its value across scene loads. After a pick,
 * numSelectMode is turned off on all four numbers and the start button's canStart flag is set. The
 * anim field is reassigned to several different animators in turn, so its value depends on
 * whichever step set it last.
 */
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;

public class StartMenuController : MonoBehaviour
{
    public Animator anim;
    private Animator pickAnim;
    public GameObject three;
    public GameObject five;
    public GameObject seven;
    public GameObject eleven;
    public Button button;
    public Button startButton;
    private GameObject pickedNumber;

    public Image pickedNumImage;

    public Sprite sprite3;
    public Sprite sprite5;
    public Sprite sprite7;
    public Sprite sprite11;
    public Sprite spriteIn;

    public static int numGameLength;
    public bool numPickingPart;

    Rigidbody2D rigid;
    private BannerView bannerView;

    public void Start()
    {



        numPickingPart = false;
        // pickAnim keeps the animator assigned in the inspector, because anim is overwritten later
        // in WaitForClickOnNumber.
        pickAnim = anim;

        button = GetComponent<Button>();
        button.onClick.AddListener(ShootNumbers);

        string appId = "YOUR_ADMOB_APP_ID";
        // Initializes the mobile ads SDK with the app id when the menu starts.
        GoogleMobileAds.Api.MobileAds.Initialize(appId);
    }

    // Update is called once per frame
    void Update()
    {
        // Clicks only count after ShootNumbers has turned on picking mode. A successful pick
        // clears the flag, so later clicks are ignored.
        if (numPickingPart == true)
        {
            if (Input.GetMouseButtonDown(0))
            {
                print("NUM PICKING PART");
                WaitForClickOnNumber();
            }
        }

    }

    void ShootNumbers()
    {
        pickAnim.SetTrigger("beingPicked");

        numPickingPart = true;

        AddForce(three);
        AddForce(five);
        AddForce(seven);
        AddForce(eleven);

    }

    /// <summary>
    /// Picks a push by the object's name. 3 always goes left with a force of 20, 5 goes right with
    /// 10, 7 goes either way up to 10, and 11 goes left up to 10. Each also gets a random spin
    /// between -0.5 and 0.5. Objects with any other name are left untouched.
    /// </summary>
    void AddForce(GameObject numberToShoot)
    {
        float force = 10f;
        float torque = 0.5f;

        if (numberToShoot.name == "3")
        {
            rigid = numberToShoot.GetComponent<Rigidbody2D>();
            rigid.AddForce(new Vector2(-20, 0));
            rigid.AddTorque(Random.Range(-(torque), torque));
        }
        if (numberToShoot.name == "5")
        {
            rigid = numberToShoot.GetComponent<Rigidbody2D>();
            rigid.AddForce(new Vector2(force, 0));
            rigid.AddTorque(Random.Range(-(torque), torque));
        }
        if (numberToShoot.name == "7")
        {
            rigid = numberToShoot.GetComponent<Rigidbody2D>();
            rigid.AddForce(new Vector2(Random.Range(-(force), force), 0));
            rigid.AddTorque(Random.Range(-(torque), torque));
        }
        if (numberToShoot.name == "11")
        {
            rigid = numberToShoot.GetComponent<Rigidbody2D>();
            rigid.AddForce(new Vector2(Random.Range(-(force), 0), 0));
            rigid.AddTorque(Random.Range(-(torque), torque));
        }
    }

    private void WaitForClickOnNumber()
    {
        Vector2 tap = CurrentTouchPosition;
        // The direction is the tap vector itself and the length is 0.5, so this collects colliders
        // around the tap point. Only the first hit is used.
        RaycastHit2D[] hits = Physics2D.RaycastAll(tap, tap, .5f);

        if (hits.Length > 0)
        {
            RaycastHit2D hit = hits[0];

            if (hit.transform != null)
            {
                anim = button.gameObject.GetComponent<Animator>();
                anim.SetTrigger("numPicked 0");

                pickedNumber = hit.transform.gameObject;

                // The single-digit sprites get an x scale of 0.25, and 7 and 11 get 0.3.
                if (pickedNumber.name == "3")
                {
                    button.image.sprite = sprite3;
                    button.transform.localScale = new Vector3(.25f, 1.9f, 1);

                    numGameLength = 3;
                }
                if (pickedNumber.name == "5")
                {
                    button.image.sprite = sprite5;
                    button.transform.localScale = new Vector3(.25f, 1.9f, 1);

                    numGameLength = 5;
                }
                if (pickedNumber.name == "7")
                {
                    button.image.sprite = sprite7;
                    button.transform.localScale = new Vector3(.3f, 1.9f, 1);

                    anim = button.gameObject.GetComponent<Animator>();

                    numGameLength = 7;
                }
                if (pickedNumber.name == "11")
                {
                    button.image.sprite = sprite11;
                    button.transform.localScale = new Vector3(.3f, 1.9f, 1);

                    anim = button.gameObject.GetComponent<Animator>();

                    numGameLength = 11;
                }

                // numSelectMode is cleared on all four number animators, whichever number was
                // picked.
                anim = three.gameObject.GetComponent<Animator>();

                anim.SetBool("numSelectMode", false);
                anim = five.gameObject.GetComponent<Animator>();
                anim.SetBool("numSelectMode", false);
                anim = seven.gameObject.GetComponent<Animator>();
                anim.SetBool("numSelectMode", false);
                anim = eleven.gameObject.GetComponent<Animator>();
                anim.SetBool("numSelectMode", false);


                numPickingPart = false;

                anim = startButton.gameObject.GetComponent<Animator>();
                anim.SetBool("canStart", true);



            }



        }

    }

    /// <summary>
    /// Return world point of the current touch position.
    /// </summary>
    private Vector2 CurrentTouchPosition
    {
        get
        {
            // Camera.main needs a camera tagged MainCamera. Returning the result as a Vector2
            // drops the z value from ScreenToWorldPoint.
            Vector2 inputPos = Input.mousePosition;

            return Camera.main.ScreenToWorldPoint(inputPos);
        }
    }
}

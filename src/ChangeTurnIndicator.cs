/*
 * Drives this object's Animator every frame from Gameplay's static turn and game-over flags. The
 * game-over check runs after the turn check, so once the game is over both isP1sTurn and isP2sTurn
 * end up true, whoever's turn it was.
 */
using UnityEngine;

public class ChangeTurnIndicator : MonoBehaviour
{
    public GameObject turnIndicator;

    public GameObject plater1;
    public GameObject plater2;
   
    private Animator anim;
    private Animator anim2;

    // Start is called before the first frame update
    void Start()
    {
        anim = gameObject.GetComponent<Animator>();
        // Both fields get the same Animator component, so the two SetBool calls in each branch act
        // on one controller.
        anim2 = gameObject.GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        if(Gameplay.isPlayerOnesTurn == true)
        {
            anim.SetBool("isP1sTurn", true);
            anim2.SetBool("isP2sTurn", false);
        } else
        {
            anim.SetBool("isP1sTurn", false);
            anim2.SetBool("isP2sTurn", true);
        }

        if(Gameplay.isGameOver == true)
        {
            anim.SetBool("isP1sTurn", true);
            anim2.SetBool("isP2sTurn", true);
        }
        print("update update");
    }

    
}

/*
 * Resets the board for a new round when the reset button is clicked, and tallies round wins in
 * static counters that other scripts compare with the chosen match length. ResetAll works through
 * Gameplay's shared static state in a fixed order: piece counts, destroying placed pieces, a fresh
 * board and cleared piece arrays, the first-move swap, king flags and the game-over flag. Last, it
 * credits a win to the winner that Update copies from Gameplay.winner each frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonClick : MonoBehaviour
{
    public Button resetGame;
    

    public GameObject player1look; // the sample piece that player 1 and 2 have can put back
    public GameObject player2look;

    private Gameplay gameplay; // used in resetTurnIndicator
    public int whoWon; // 1 if player 1 won. 2 if player 2 one
    private GameObject turn;
    private Rigidbody2D rigid;
    private SpriteRenderer sprite;

    public GameObject tick1;
    public GameObject tick2;

    public GameObject button;


    // instance variables
    private Vector3 tick1pos;
    private Vector3 tick2pos;
    /// <summary>
    /// Static so other scripts can read the tallies without a reference; Start zeroes both, so they
    /// count only the wins since this object last started.
    /// </summary>
    public static int player1WinCount; // right 
    public static int player2WinCount; // left

    // Start is called before the first frame update
    void Start()
    {
        player1WinCount = 0;
        player2WinCount = 0;

        Button btn = resetGame.GetComponent<Button>();
        // Start must run before a click can reach ResetAll, because turn is looked up here and
        // ResetTurnIndicator calls SetActive on it.
        btn.onClick.AddListener(TaskOnClick);

        turn = GameObject.FindGameObjectWithTag("Turn");

        tick1pos = new Vector3(-2.56f, 4.38f, 0f);
        tick2pos = new Vector3(2.57f, -3.39f, 0f);
    }

    // Update is called once per frame
    void Update()
    {
     
        // Copied every frame so that ResetAll can credit the round's winner; any value other than
        // 1 or 2 adds no win.
        whoWon = Gameplay.winner;

    }

    void TaskOnClick() // resets all board
    {
        Debug.Log("You have clicked the button!");
        ResetAll();
        
    }

    public void ResetAll()
    {
        ResetPlayerCount();
        DestroyCreatedPieces();
        ResetGameboardArray();
        ResetTurnIndicator();
        ResetKingedPieces();
        ResetGameOverBool();
        // Runs last and uses whoWon as copied by the most recent Update, not Gameplay.winner at
        // the moment of the click.
        AddTick(whoWon);
    }

    private void ResetPlayerCount()
    {
        Gameplay.player1count = 0;
        Gameplay.player2count = 0;
    }
    private void DestroyCreatedPieces()
    {
        // Only objects still referenced in the piece arrays are destroyed, so this must run before
        // ResetGameboardArray clears them; after that the references are gone.
        foreach (GameObject piece in Gameplay.player1pieces)
        {
            Destroy(piece);
        }
        foreach (GameObject piece in Gameplay.player2pieces)
        {
            Destroy(piece);
        }
    }
    private void ResetGameboardArray()
    {
        // A new 9-cell array, the size of Gameplay's board, replaces the old one instead of
        // clearing it, so anything still holding the old array keeps the old values. The
        // computer's proposed board starts empty with it.
        Gameplay.gameboard = new int[3 * 3];
        FindObjectOfType<Gameplay>().gameboardProposed = new int[3 * 3];
        // Array.Clear keeps each array's length and sets every slot to null.
        System.Array.Clear(Gameplay.player1pieces, 0, Gameplay.player1pieces.Length);
        System.Array.Clear(Gameplay.player2pieces, 0, Gameplay.player2pieces.Length);
    }

    private void ResetGameOverBool()
    {
        Gameplay.isGameOver = false;
    }

    private void ResetKingedPieces()
    {
        Gameplay.player1PickedKing = false;
        Gameplay.player2PickedKing = false;
    }

    private void PutSamplePieceBack()
    {
        Vector3 player1SampleLocation = new Vector3(2.34f, 4.54f, 0f);
        Vector3 player2SampleLocation = new Vector3(-2.48f, -3.61f, 0f);

        rigid = player1look.GetComponent<Rigidbody2D>();
        rigid.gravityScale = 0;
        rigid.mass = 1;
        Instantiate(player1look, player1SampleLocation, Quaternion.identity);
        Gameplay.player1pieces[0] = player1look;

        rigid = player2look.GetComponent<Rigidbody2D>();
        rigid.gravityScale = 0;
        rigid.mass = 1;
        Instantiate(player2look, player2SampleLocation, Quaternion.identity);
        Gameplay.player2pieces[0] = player2look;
    }

    private void ResetTurnIndicator()
    {
        gameplay = FindObjectOfType<Gameplay>();
        print("DID PLAYER 1 START" + gameplay.didPlayer1Start);
        // Alternates who moves first. For example, if didPlayer1Start is true, player 2 gets this
        // turn and the flag is toggled to false, so the next reset gives player 1 the first move.
        if (gameplay.didPlayer1Start == true)
        { // players alternate to be the first person to go
            Gameplay.isPlayerOnesTurn = false;
        }
        else
        {
            Gameplay.isPlayerOnesTurn = true;
        }
        // Shows the turn indicator again for the new round.
        turn.SetActive(true);
        gameplay.didPlayer1Start = !gameplay.didPlayer1Start;


    }

    public void AddTick(int winner)
    {
        if (winner == 1) {
            player1WinCount += 1;
        }
        if (winner == 2) {
            player2WinCount += 1;
        }
    }

    /// <summary>
    /// Returns true when the player's count is 0, 3, 5, 8, 10 or 13, and false for any other count
    /// or for a player other than 1 or 2; for example, player1WinCount 4 gives false.
    /// </summary>
    public bool ifTickUp(int player) {
        if (player == 1) {
            if (player1WinCount == 0 || player1WinCount == 3 || player1WinCount == 5 || player1WinCount == 8 || player1WinCount == 10 || player1WinCount == 13) {
                return true;
            } else {
                return false;
            }
        } else if (player == 2) {
            if (player2WinCount == 0 || player2WinCount == 3 || player2WinCount == 5 || player2WinCount == 8 || player2WinCount == 10 || player2WinCount == 13) {
                return true;
            } else {
                return false;
            }
        }
        return false;
    }

    private void SetButtonInvisible()
    {
        button.gameObject.SetActive(false);
    }
   

}

/*
 * On Start, picks the player 1 and player 2 piece objects from playerPieces using the active piece
 * indexes in the saved state.
 */
using UnityEngine;
using UnityEngine.UI;

public class setPiecesHandler : MonoBehaviour
{
    public GameObject player1;
    public GameObject player2;

    public GameObject[] playerPieces = new GameObject[20];

    void OnAwake()
    {
        
        
    }

    private void Start()
    {
        SetPieces();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void SetPieces()
    {
        // This needs SaveManager.Instance to exist already, and both saved indexes must fall
        // within playerPieces.
        player1 = playerPieces[SaveManager.Instance.state.activePlayer1Piece];
        player2 = playerPieces[SaveManager.Instance.state.activePlayer2Piece];
    }


}

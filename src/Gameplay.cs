/*
 * Runs a two-player game on a nine-node board, indexed 0 to 8, where each side places three pieces
 * and then shifts them until one side holds a row, column or diagonal. Update turns each mouse
 * click into a placement, a selection or a move. A selection lights up the slot renderers of the
 * nodes the piece may reach, and the next click must land on a lit node. Every move is written to
 * the static gameboard and to its mirror gameboardProposed, and CheckForWin then scans both
 * players' lines and sets the static winner. When isPVP is false, the SKYNET methods choose player
 * 2's placement or shift in the same frame its turn comes. Start must run first because it builds
 * nodePositions and both boards, which every later step indexes.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;


public class Gameplay : MonoBehaviour
{
    /// <summary>
    /// Replaced in Start by the prefab chosen in setPiecesHandler. Every player 1 piece on the
    /// board is an Instantiate clone of this object.
    /// </summary>
    public GameObject player1;
    public GameObject player2;
    public GameObject uiPlayer1;
    public GameObject uiPlayer2;
    /// <summary>
    /// The object under the last click that hit something, set even when it is not the current
    /// player's piece. DeactivatePiece resets its scale, so it must already be set before the first
    /// cancel or move.
    /// </summary>
    GameObject activePiece;
    /// <summary>
    /// After game over, the object hit by a click is stored here and given one random push through
    /// AddForce.
    /// </summary>
    public GameObject playPiece;
    /// <summary>
    /// True from the click that selects a piece until the next click in the shifting phase. Update
    /// uses it to send a click either to ActivatePlayer1Piece or ActivatePlayer2Piece (false) or to
    /// IsMoveValid (true).
    /// </summary>
    public bool isPieceActive;
    /// <summary>
    /// Node index of the selected piece, set by ActivatePlayer1Piece or ActivatePlayer2Piece.
    /// ShiftPiece reads it to move the king marker, and UpdateGameboardArray reads it to clear the
    /// old cell.
    /// </summary>
    public int shiftPieceStartNode;
    /// <summary>
    /// Destination node, written only by IsMoveValid when it returns true. ShiftPiece and
    /// UpdateGameboardArray read it afterwards in the same frame.
    /// </summary>
    public int shiftPieceToNode;
    public float speed;
    /// <summary>
    /// The player 2 object found at the source node by SKYNETSHIFTALREADYPLACEDPIECE. If no piece
    /// is found there, it keeps the object from the previous search.
    /// </summary>
    GameObject skynetPiece;
    /// <summary>
    /// Filled in Start with the first MakeButtonVisible found in the scene.
    /// </summary>
    public MakeButtonVisible script;

    /// <summary>
    /// Object carrying the setPiecesHandler component, read once in Start to get both players'
    /// piece prefabs.
    /// </summary>
    public GameObject piecesHandler;

    //Colors for the piece highlights which change with the game world
    public Color[] pieceNodeColors = new Color[20];

    //Money for you!
    public GameObject money;
    /// <summary>
    /// Set once currency has been added, so the win animation, which runs every frame, adds the 5
    /// units only once per scene.
    /// </summary>
    public bool moneyGiven;


    //Game variables
    public static bool isPlayerOnesTurn;
    /// <summary>
    /// player1count and player2count count the pieces each side has placed, from 0 to 3. Once both
    /// reach 3, clicks stop placing and start shifting.
    /// </summary>
    public static int player1count;
    public static int player2count;
    /// <summary>
    /// Set true by GameOver. From then on Update skips turn handling and lets clicks push pieces
    /// around.
    /// </summary>
    public  static bool isGameOver = false;
    /// <summary>
    /// 1 or 2, written by CheckForWin whenever it finds a complete line. This happens even when it
    /// scans gameboardProposed during a computer look-ahead.
    /// </summary>
    public static int winner;
    public bool didPlayer1Start;

    



    //Slots for game board
    public GameObject slot0;
    /// <summary>
    /// slot0 to slot8 stand on the nine board nodes. Their positions become nodePositions, and
    /// their SpriteRenderers are the highlights that IsSpriteRendererVisibile reads as legal
    /// destinations.
    /// </summary>
    public GameObject slot1;
    public GameObject slot2;
    public GameObject slot3;
    public GameObject slot4;
    public GameObject slot5;
    public GameObject slot6;
    public GameObject slot7;
    public GameObject slot8;

    /// <summary>
    /// slot9 to slot15 only have their renderers switched off in DeactivatePiece and read by
    /// IsSpriteRendererVisibile. nodePositions has no entries for them, so IsMoveValid never
    /// reaches nodes 9 to 15.
    /// </summary>
    public GameObject slot9;
    public GameObject slot10;
    public GameObject slot11;
    public GameObject slot12;
    public GameObject slot13;
    public GameObject slot14;
    public GameObject slot15;

    public GameObject[] slots;
    // Game party
    public static GameObject[] player1pieces;
    /// <summary>
    /// player1pieces and player2pieces are refilled by tag lookups each time GameOver or
    /// SKYNETSHIFTALREADYPLACEDPIECE needs them. They are not kept in step with placements.
    /// </summary>
    public static GameObject[] player2pieces;


    /// <summary>
    /// World positions of nodes 0 to 8 with z forced to 0. The array index is the same as the board
    /// index.
    /// </summary>
    public Vector3[] nodePositions;

    // 0 = EMPTY, 1 = playerOne, 2 = playerTwo
    public static int[] gameboard;
    /// <summary>
    /// Assigned gameboard every frame. Arrays are reference types, so this names the same array
    /// rather than holding a copy.
    /// </summary>
    public int[] gameboard2;
    /// <summary>
    /// Kept in step with gameboard on every placement and shift. SKYNETCHECKIFTHEMOVEWILLMAKEAWIN
    /// edits it briefly to test a shift and puts a failed test back.
    /// </summary>
    public int[] gameboardProposed;
    /// <summary>
    /// Corner indices {0, 2, 6, 8}, filled by InitializeAICheckSpaces and used by
    /// SKYNETMIDDLETAKEN.
    /// </summary>
    public int[] corners;
    /// <summary>
    /// Board index chosen by the last SKYNET helper that returned a position. SKYNETPLACEOBJECT
    /// writes the board at this index, so it must match the position the same helper returned.
    /// </summary>
    public int skynetPlace;

    /// <summary>
    /// Flat list of (from, to) node pairs built by SKYNETSCANFORPOSSIBLESHIFTS. Even indices are
    /// sources and odd indices are destinations; moves holds the same pairs as an array.
    /// </summary>
    public List<int> possibleMoves;
    public int[] moves;

    //SKYNET STUFF
    public bool scannedAlready;
    public bool cantMakeAnyMoveToWin;
    /// <summary>
    /// f, y and pos are written by SKYNETCHECKIFTHEMOVEWILLMAKEAWIN. f is the index in moves of the
    /// winning shift's source, y is its destination node, and pos is the scan counter.
    /// </summary>
    public int f;
    public int y;
    public int pos;

    /// <summary>
    /// Copied from vsButtonClicked.vsPlayer in Start. When false, Update lets SKYNETMOVE play every
    /// player 2 turn.
    /// </summary>
    public static bool isPVP;

    //Animator
    public Animator anim;
    /// <summary>
    /// Makes AddWinningPieceAnimation spawn its 60 copies only on its first call.
    /// </summary>
    bool pieceAdded;
    SpriteRenderer rend;

    Rigidbody2D rigid;

    //kinged stuff
    public static bool player1PickedKing;
    /// <summary>
    /// player1PickedKing and player2PickedKing become true once a side, with all three pieces down,
    /// clicks one of its pieces to make it king. Start resets both.
    /// </summary>
    public static bool player2PickedKing;
    /// <summary>
    /// Node holding player 1's king. It is set when the king is picked, follows the piece in
    /// ShiftPiece, and gives that node the wider move set in HightlightPlayableSpaces.
    /// </summary>
    public int p1KingNode;
    public static int p2KingNode;

    public Sprite player1nodeSprite;
    public Sprite player2nodeSprite;

    /// <summary>
    /// Name of the chosen prefab. Instantiate appends "(Clone)", so a hit object belongs to player
    /// 1 only when its name equals this value plus "(Clone)".
    /// </summary>
    private string player1PieceName;
    private string player2PieceName;


    /// <summary>
    /// Sets up one match. It reads the chosen prefabs, resets the per-match flags and counters, and
    /// builds nodePositions, the boards and the corner list before any Update runs.
    /// </summary>
    private void Start()
    {
        //setPiecesHandler script to get the current selected pieces selected
        player1 = piecesHandler.GetComponent<setPiecesHandler>().player1;
        player1PieceName = player1.name;
        player2 = piecesHandler.GetComponent<setPiecesHandler>().player2;
        player2PieceName = player2.name;        
         //render pieces at a lower scale    
        //=========================================

        moneyGiven = false;

        player1PickedKing = false;
        player2PickedKing = false;
        // Update compares the win counts against this length, so a zero length would make the game
        // end at once; 3 is used in its place.
        if (StartMenuController.numGameLength == 0) StartMenuController.numGameLength = 3;
        pieceAdded = false;

        // This scales the prefab objects themselves, so every later clone starts at 0.5. Selection
        // raises a piece to 0.55 and DeactivatePiece brings it back to 0.5.
        player1.gameObject.transform.localScale = new Vector3(.5f, .5f, 0);
        player2.gameObject.transform.localScale = new Vector3(.5f, .5f, 0);


        //==============================
        isPVP = vsButtonClicked.vsPlayer;
        scannedAlready = false;
        cantMakeAnyMoveToWin = false;
        print(vsButtonClicked.vsPlayer);
        print(isPVP);
        didPlayer1Start = true;
        // Player 1 always moves first.
        isPlayerOnesTurn = true;
        isPieceActive = false;

        player1count = 0;
        player2count = 0;

        // InitializeNodePositions must come first because every click handler and SKYNET helper
        // indexes nodePositions. InitializeGameboard then allocates the two empty boards.
        InitializeNodePositions();
        InitializeGameboard();
        InitializeAICheckSpaces();
        AddPlayerPiecesToUI();
        this.script = FindObjectOfType<MakeButtonVisible>();

    }

    /// <summary>
    /// Handles one frame. It first plays the win animation if the match is decided. It then routes
    /// a click to king picking, placement or shifting while the game is running, or to pushing
    /// pieces after game over. Finally, against the computer, it lets SKYNETMOVE play player 2's
    /// turn.
    /// </summary>
    private void Update()
    {
        // Refreshes the alias in gameboard2 each frame; it points at the same array as gameboard.
        gameboard2 = gameboard;

        //Gives piece a win animation and adds currency.
        if(StartMenuController.numGameLength == ButtonClick.player1WinCount || StartMenuController.numGameLength == ButtonClick.player2WinCount){
            // Runs every frame once either win count equals the game length, for example a length
            // of 3 with player1WinCount at 3. It uses the static winner left by the last
            // CheckForWin.
            AddWinningPieceAnimation(winner);
        }


        {
            // GetMouseButtonDown is true only in the frame the button goes down, so each click is
            // handled once.
            if (Input.GetMouseButtonDown(0))
            {
                if (!isGameOver)
                {

                    //Feature to push king piece outward
                if(player1count == 3 && !player1PickedKing &&  isPlayerOnesTurn)
                {
                    // With all three pieces placed and no king chosen yet, a click on one of
                    // player 1's own clones crowns it. The same click then falls through to the
                    // shifting code below, so it can also select that piece.
                    Vector2 tap = CurrentTouchPosition;
                    float BufferZone = 0.9f;
                // The ray starts at the tap point, and only the first hit in the returned array is
                // examined.
                RaycastHit2D[] hits = Physics2D.RaycastAll(tap, tap, 0.5f);
                    if (hits.Length > 0)
                    {
                        RaycastHit2D rayHit = hits[0];
                        if (rayHit.transform != null)
                        {
                                activePiece = rayHit.transform.gameObject;

                                if (activePiece.name == player1PieceName + "(Clone)")
                                {
                                    int node = 0;
                                    // Every node within 0.9 of the tap triggers the king animation
                                    // and the assignment. When more than one qualifies, the one
                                    // with the highest index is kept.
                                    foreach (Vector2 pos in nodePositions)
                                    {
                                        float distance = Vector3.Distance(pos, tap);

                                        if (distance < BufferZone)
                                        {
                                            //Kinged animation on the piece's controller
                                            anim = activePiece.GetComponent<Animator>();
                                            // "isKinged" must match a trigger parameter on the
                                            // piece's Animator controller.
                                            anim.SetTrigger("isKinged");

                                            Debug.Log("Make this piece king! at node: " + node);
                                            p1KingNode = node;
                                            player1PickedKing = true;
                                        }
                                        node++;
                                    }
                                }
                            }
                    }
                }



                // Same king pick for player 2. It writes the static p2KingNode, which survives
                // between scenes.
                if(player2count == 3 && !player2PickedKing && !isPlayerOnesTurn)
                {
                    Vector2 tap = CurrentTouchPosition;
                    float BufferZone = 0.9f;
                RaycastHit2D[] hits = Physics2D.RaycastAll(tap, tap, 0.5f);
                    if (hits.Length > 0)
                    {
                        RaycastHit2D rayHit = hits[0];
                        if (rayHit.transform != null)
                        {
                                activePiece = rayHit.transform.gameObject;

                                if (activePiece.name == player2PieceName + "(Clone)")
                            {
                                    int node = 0;
                                    foreach (Vector2 pos in nodePositions)
                                    {
                                        float distance = Vector3.Distance(pos, tap);

                                        if (distance < BufferZone)
                                        {
                                            //Kinged animation on the piece's controller
                                            anim = activePiece.GetComponent<Animator>();
                                            anim.SetTrigger("isKinged");

                                            Debug.Log("Make this piece king! at node: " + node);
                                            p2KingNode = node;
                                            player2PickedKing = true;
                                        }
                                        node++;
                                    }
                                }
                            }
                    }
                }         


                    //count = 3; IS WHEN IT IS NO LONGER PLACING ANY PIECES, ONLY SHIFTING THEM AROUND!
                    if (player1count < 3 || player2count < 3)
                    {
                        // Placement phase: while either side has fewer than three pieces, a click
                        // places a piece for the side to move. The add methods flip the turn only
                        // when a piece is actually placed.
                        if (isPlayerOnesTurn)
                        {
                            addPlayer1Piece();
                        }
                        else
                        {
                            addPlayer2Piece();
                        }
                    }

                    //All 3 pieces are placed, its time to shift them around the board!
                    else
                    {
                        // Shifting phase. The first click selects one of the mover's pieces and
                        // lights up its reachable nodes. The second click either moves the piece
                        // to a lit node or cancels the selection.
                        if (isPlayerOnesTurn)
                        {
                            if (!isPieceActive)
                            {
                                ActivatePlayer1Piece();
                            }
                            else if (IsMoveValid())
                            {
                                // Order matters here. ShiftPiece still needs shiftPieceStartNode
                                // to move the king marker, DeactivatePiece clears the highlights,
                                // and UpdateGameboardArray writes both boards. The turn flips
                                // before the win check, so the line test sees the finished board.
                                ShiftPiece();
                                DeactivatePiece();
                                UpdateGameboardArray(1);
                                isPlayerOnesTurn = !isPlayerOnesTurn;

                                if (CheckForWin(gameboard))
                                {
                                    GameOver(winner);
                                }
                            }
                            else
                            {
                                // A second click that lands on no lit node drops the selection.
                                // The player must click a piece again to select.
                                DeactivatePiece();
                            }


                        }
                        else //player's 2 turn
                        {
                            if (!isPieceActive)
                            {
                                ActivatePlayer2Piece();
                            }
                            else if (IsMoveValid())
                            {
                                // Same sequence as player 1's move, writing 2 into the boards.
                                ShiftPiece();
                                DeactivatePiece();
                                UpdateGameboardArray(2);
                                isPlayerOnesTurn = !isPlayerOnesTurn;
                                     //GAMEBOARD IS A ONE DEMENSIONAL ARRAY WITH 9 SLOTS
                                if (CheckForWin(gameboard))
                                {
                                    GameOver(winner);
                                }
                            }
                            else
                            {
                                DeactivatePiece();
                            }


                        }
                    }
                }



                // After game over, each click on a piece gives it a random push of up to 600 on
                // each axis.
                if (isGameOver)
                {
                    if (Input.GetMouseButtonDown(0))
                    {
                        //Check if we are trying to touch an object
                        Vector2 tap = CurrentTouchPosition;
                        RaycastHit2D[] hits = Physics2D.RaycastAll(tap, tap, .5f);

                        if (hits.Length > 0)
                        {
                            RaycastHit2D rayHit = hits[0];
                            if (rayHit.transform != null)
                            {
                                playPiece = rayHit.transform.gameObject;
                                rigid = playPiece.GetComponent<Rigidbody2D>();
                                AddForce();
                            }
                        }
                    }
                }
            }
            //Against the computer, it moves as player 2 in the frame its turn comes.
            if (!isPVP && !isPlayerOnesTurn && !isGameOver)
            {
                // Against the computer no click is needed. Player 2's move happens in the same
                // frame the turn passes to it, and the SKYNET methods flip the turn back.
                SKYNETMOVE();
                if (CheckForWin(gameboard))
                {
                    GameOver(winner);
                }
            }
        }
}






    #region Player1 And Player2 Actions 

    // Adds a player 1 piece to the sceen 
    void addPlayer1Piece()
    {
        // Places player 1's piece on an empty node near the click. The point is converted to world
        // space with 10 added to z. nodePositions entries widen to z 0 for Vector3.Distance, so
        // that z value counts in the distance. The search keeps going after a placement.
        Vector3 pos;
        Vector3 posW;

        //Define how far away a user can press and it still counts as a press in the nearest box.
        float BufferZone = 0.5f;

        pos = Input.mousePosition;
        posW = Camera.main.ScreenToWorldPoint (pos) + new Vector3 (0, 0, 10);

        int node = 0;
        foreach (Vector2 position in nodePositions)
        {
            float distance = Vector3.Distance (position, posW);

            if (distance < BufferZone && IsSpaceEmpty (node))
            {
                Instantiate (player1, position, Quaternion.identity);
                // Both boards are written together so that the computer's look-ahead board stays
                // equal to the real one.
                gameboard [node] = 1;
                gameboardProposed[node] = 1;
                player1count++;
                // The turn passes before the win check. A third piece that completes a line ends
                // the match through GameOver.
                isPlayerOnesTurn = !isPlayerOnesTurn;

                  if(CheckForWin(gameboard))
                    {
                     GameOver(winner);
                    }
            }
            node++;
        }
    }

    // Adds a player 2 piece to the sceen 
    void addPlayer2Piece()
    {
        // Mirrors addPlayer1Piece for player 2, writing 2 into the boards and counting
        // player2count.
        Vector3 pos;
        Vector3 posW;

        //Define how far away a user can press and it still counts as a press in the nearest box.
        float BufferZone = 0.5f;

        pos = Input.mousePosition;
        posW = Camera.main.ScreenToWorldPoint (pos) + new Vector3 (0, 0, 10);

        int node = 0;
        foreach (Vector2 position in nodePositions)
        {
            float distance = Vector3.Distance (position, posW);

            if (distance < BufferZone && IsSpaceEmpty (node))
            {
                Instantiate (player2, position, Quaternion.identity);
                gameboard [node] = 2;
                gameboardProposed[node] = 2;
                player2count++;
                isPlayerOnesTurn = !isPlayerOnesTurn;

                if(CheckForWin(gameboard))
                    {
                     GameOver(winner);
                    }
            }
            node++;
        }
    }
    #endregion

    #region SKYNET

    //The computer's move: it places on the first free cell of its own win, a block of player 1,
    //the middle, a corner, a random space; with its three pieces down it shifts, winning if it can.
    private void SKYNETMOVE()
    {
        // (100,100,100) is the value every SKYNET position helper returns for "no result", and it
        // is compared with == here.
        Vector3 none = new Vector3(100, 100, 100);
        // Placement order: complete its own line, block player 1's line, take the middle, take a
        // corner chosen from where player 1 stands, then fall back. For example, if player 1 holds
        // only node 0 and the middle is empty, the first two checks return none and node 4 is
        // chosen.
        if (player2count < 3)
        {
            Vector3 place = SKYNETCANWIN();
            if (place == none)
            {
                place = SKYNETCHECKFOR2INAROW();
            }
            if (place == none && SKYNETCHECKFORMIDDLEOPEN())
            {
                skynetPlace = 4;
                place = nodePositions[4];
            }
            if (place == none)
            {
                place = SKYNETTAKEACORNER();
            }
            // A random corner is tried when no earlier rule chose a cell, or when the chosen cell
            // is occupied; SKYNETTAKEACORNER does not check emptiness.
            if (place == none || !IsSpaceEmpty(skynetPlace))
            {
                place = SKYNETMIDDLETAKEN();
            }
            // If the cell is still occupied, a random empty cell is used. The count of zeros sizes
            // SKYNETRANDOMSPACE's array, and this step needs at least one empty cell.
            if (!IsSpaceEmpty(skynetPlace))
            {
                place = SKYNETRANDOMSPACE(System.Array.FindAll(gameboard, j => j == 0).Length);
            }
            SKYNETPLACEOBJECT(place);
        }
        else
        {
            // Shifting phase. SKYNETCANWIN is called only so that it sets skynetPlace to a node
            // that would complete a player 2 line. The look-ahead then searches moves for a shift
            // into that node which really wins.
            SKYNETSCANFORPOSSIBLESHIFTS();
            if (SKYNETCANWIN() != none && SKYNETCHECKIFTHEMOVEWILLMAKEAWIN(moves))
            {
                SKYNETSHIFTALREADYPLACEDPIECE(moves[f], y);
            }
            else
            {
                // Picks a random pair; the even index keeps source and destination together. For
                // example, with six entries Random.Range(0, 3) gives 0, 1 or 2, so the shift
                // starts at index 0, 2 or 4. This needs at least one listed pair.
                int shift = Random.Range(0, moves.Length / 2) * 2;
                SKYNETSHIFTALREADYPLACEDPIECE(moves[shift], moves[shift + 1]);
            }
        }
    }

    /// <summary>
    /// Instantiates at the given position but writes the boards at skynetPlace, so the caller must
    /// have set both from the same helper. It then hands the turn back to player 1.
    /// </summary>
    private void SKYNETPLACEOBJECT(Vector3 place)
    {
        Instantiate(player2, place, Quaternion.identity);
        gameboard[skynetPlace] = 2;
        gameboardProposed[skynetPlace] = 2;
        player2count++;
        isPlayerOnesTurn = !isPlayerOnesTurn;
    }

    private void SKYNETSHIFTALREADYPLACEDPIECE(int fromWhere, int toWhere)
    {
        // Finds the player 2 piece to move by exact position equality. This works because pieces
        // are instantiated at, and moved to, the exact nodePositions values.
        Vector3 currPlayerPiecePos = nodePositions[fromWhere];

        player2pieces = GameObject.FindGameObjectsWithTag ("Player2piece");

        foreach(GameObject piece in player2pieces)
        {
            if(piece.transform.position == currPlayerPiecePos)
            {
                print("be out be out got that piece");
                skynetPiece = piece;
            }
        }
        Vector3 toWherePos = nodePositions[toWhere];

        skynetPiece.transform.position = toWherePos;

        // Updating both boards keeps gameboardProposed equal to gameboard for the next look-ahead.
        gameboard[fromWhere] = 0;
        gameboard[toWhere] = 2;
        gameboardProposed[fromWhere] = 0;
        gameboardProposed[toWhere] = 2;

                
        //end of turn;
        isPlayerOnesTurn = !isPlayerOnesTurn;
    }

    /// <summary>
    /// Tests shifts into skynetPlace on gameboardProposed. skynetPlace is an empty node and every
    /// source in moves holds a 2, so that node appears in the list only as a destination at an odd
    /// index, and pos - 1 is its paired source. For example, with moves [3,0,4,5] and skynetPlace
    /// 5, the match is at pos 3 and f is 2. The test moves 4 to 5 and checks for a line. On success
    /// the proposed board keeps the move and f and y name it.
    /// </summary>
    private bool SKYNETCHECKIFTHEMOVEWILLMAKEAWIN(int[] movesArrayToUse)
    {                

        foreach(int i in movesArrayToUse)
        {
            if(i == skynetPlace)
            {
                f = 0;
                y = i;
                print("IN SKYNETPLACE = i BOCK " + i);
                pos = 0;
                foreach(int x in movesArrayToUse)
                {
                    if(x == i) //THIS IS THE "FROM" SPOT OF i
                    {
                        f = pos - 1;

                        print(f + " = FPos = " + pos);           
      
                        print("movesArrayToUse[pos] = " + movesArrayToUse[pos]);
                        print("movesArrayToUse[f] = " + movesArrayToUse[f]);
                        //PROPOSE MOVE, SET 2 TO TAKE i SPOT, AND SET 0 TO TAKE x SPOT:
                        gameboardProposed[i] = 2;
                        gameboardProposed[movesArrayToUse[f]] = 0;
                        f = pos - 1;

                        if(CheckForWin(gameboardProposed))
                        {
                            return true;
                        }
                        print("move didnt make win");
                            // A failed test is undone so the proposed board matches the real one
                            // again before the next candidate is tried.
                            gameboardProposed[i] = 0;
                            gameboardProposed[movesArrayToUse[f]] = 2;
                        
                        
                    }
                    pos = pos + 1;
                }
            }
        }
        return false;
    }


    private bool SKYNETCHECKFORMIDDLEOPEN()
    {
        if(gameboard[4] == 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Returns a random corner and sets skynetPlace to it whether or not the corner is empty;
    /// SKYNETMOVE checks emptiness afterwards.
    /// </summary>
    private Vector3 SKYNETMIDDLETAKEN()
    {
         
        int randCorner = corners[Random.Range(0, corners.Length)];

        skynetPlace = randCorner;

        return nodePositions[randCorner];

    }

    /// <summary>
    /// Looks for a line where player 2 holds two cells and the third is empty. It tries the three
    /// rows, the three columns and both diagonals, with three patterns each, and the first match in
    /// that order wins. For example, gameboard[3]=2, [4]=2, [5]=0 sets skynetPlace to 5.
    /// </summary>
    private Vector3 SKYNETCANWIN()
    {
        if(gameboard[0] == 2  &&  gameboard[1] == 2  &&  gameboard[2] == 0)
            {
            skynetPlace = 2;
            return nodePositions[2];
            }else if(gameboard[0] == 2  &&  gameboard[1] == 0  &&  gameboard[2] == 2)
            {
            skynetPlace = 1;
            return nodePositions[1];
            }else if(gameboard[0] == 0  &&  gameboard[1] == 2  &&  gameboard[2] == 2)
            {
            skynetPlace = 0;
            return nodePositions[0];
            }else if(gameboard[3] == 2  &&  gameboard[4] == 2  &&  gameboard[5] == 0)
            {
            skynetPlace = 5;
            return nodePositions[5];
            }else if(gameboard[3] == 2  &&  gameboard[4] == 0  &&  gameboard[5] == 2)
            {
            skynetPlace = 4;
            return nodePositions[4];
            }else if(gameboard[3] == 0  &&  gameboard[4] == 2  &&  gameboard[5] == 2)
            {
            skynetPlace = 3;
            return nodePositions[3];
            }else if(gameboard[6] == 2  &&  gameboard[7] == 2  &&  gameboard[8] == 0)
            {
            skynetPlace = 8;
            return nodePositions[8];
            }else if(gameboard[6] == 2  &&  gameboard[7] == 0  &&  gameboard[8] == 2)
            {
            skynetPlace = 7;
            return nodePositions[7];
            }else if(gameboard[6] == 0  &&  gameboard[7] == 2  &&  gameboard[8] == 2)
            {
            skynetPlace = 6;
            return nodePositions[6];
            }else if(gameboard[0] == 2  &&  gameboard[3] == 2  &&  gameboard[6] == 0)
            {
            skynetPlace = 6;
            return nodePositions[6];
            }else if(gameboard[0] == 2  &&  gameboard[3] == 0  &&  gameboard[6] == 2)
            {
            skynetPlace = 3;
            return nodePositions[3];
            }else if(gameboard[0] == 0  &&  gameboard[3] == 2  &&  gameboard[6] == 2)
            {
            skynetPlace = 0;
            return nodePositions[0];
            }else if(gameboard[1] == 2  &&  gameboard[4] == 2  &&  gameboard[7] == 0)
            {
            skynetPlace = 7;
            return nodePositions[7];
            }else if(gameboard[1] == 2  &&  gameboard[4] == 0  &&  gameboard[7] == 2)
            {
            skynetPlace = 4;
            return nodePositions[4];
            }else if(gameboard[1] == 0  &&  gameboard[4] == 2  &&  gameboard[7] == 2)
            {
            skynetPlace = 1;
            return nodePositions[1];
            }else if(gameboard[2] == 2  &&  gameboard[5] == 2  &&  gameboard[8] == 0)
            {
            skynetPlace = 8;
            return nodePositions[8];
            }else if(gameboard[2] == 2  &&  gameboard[5] == 0  &&  gameboard[8] == 2)
            {
            skynetPlace = 5;
            return nodePositions[5];
            }else if(gameboard[2] == 0  &&  gameboard[5] == 2  &&  gameboard[8] == 2)
            {
            skynetPlace = 2;
            return nodePositions[2];
            }else if(gameboard[0] == 2  &&  gameboard[4] == 2  &&  gameboard[8] == 0)
            {
            skynetPlace = 8;
            return nodePositions[8];
            }else if(gameboard[0] == 2  &&  gameboard[4] == 0  &&  gameboard[8] == 2)
            {
            skynetPlace = 4;
            return nodePositions[4];
            }else if(gameboard[0] == 0  &&  gameboard[4] == 2  &&  gameboard[8] == 2)
            {
            skynetPlace = 0;
            return nodePositions[0];
            }else if(gameboard[6] == 0  &&  gameboard[4] == 2  &&  gameboard[2] == 2)
            {
            skynetPlace = 6;
            return nodePositions[6];
            }else if(gameboard[6] == 2  &&  gameboard[4] == 0  &&  gameboard[2] == 2)
            {
            skynetPlace = 4;
            return nodePositions[4];
            }else if(gameboard[6] == 2  &&  gameboard[4] == 2  &&  gameboard[2] == 0)
            {
            skynetPlace = 2;
            return nodePositions[2];
            }
        return new Vector3(100, 100, 100);
    }

    /// <summary>
    /// Same 24 patterns as SKYNETCANWIN but looking for player 1's twos. The empty third cell
    /// becomes the blocking placement.
    /// </summary>
    private Vector3 SKYNETCHECKFOR2INAROW()
    {


        //***************************
        if(gameboard[0] == 1  &&  gameboard[1] == 1  &&  gameboard[2] == 0)
            {
            skynetPlace = 2;
            return nodePositions[2];
            }else if(gameboard[0] == 1  &&  gameboard[1] == 0  &&  gameboard[2] == 1)
            {
            skynetPlace = 1;
            return nodePositions[1];
            }else if(gameboard[0] == 0  &&  gameboard[1] == 1  &&  gameboard[2] == 1)
            {
            skynetPlace = 0;
            return nodePositions[0];
            }else if(gameboard[3] == 1  &&  gameboard[4] == 1  &&  gameboard[5] == 0)
            {
            skynetPlace = 5;
            return nodePositions[5];
            }else if(gameboard[3] == 1  &&  gameboard[4] == 0  &&  gameboard[5] == 1)
            {
            skynetPlace = 4;
            return nodePositions[4];
            }else if(gameboard[3] == 0  &&  gameboard[4] == 1  &&  gameboard[5] == 1)
            {
            skynetPlace = 3;
            return nodePositions[3];
            }else if(gameboard[6] == 1  &&  gameboard[7] == 1  &&  gameboard[8] == 0)
            {
            skynetPlace = 8;
            return nodePositions[8];
            }else if(gameboard[6] == 1  &&  gameboard[7] == 0  &&  gameboard[8] == 1)
            {
            skynetPlace = 7;
            return nodePositions[7];
            }else if(gameboard[6] == 0  &&  gameboard[7] == 1  &&  gameboard[8] == 1)
            {
            skynetPlace = 6;
            return nodePositions[6];
            }else if(gameboard[0] == 1  &&  gameboard[3] == 1  &&  gameboard[6] == 0)
            {
            skynetPlace = 6;
            return nodePositions[6];
            }else if(gameboard[0] == 1  &&  gameboard[3] == 0  &&  gameboard[6] == 1)
            {
            skynetPlace = 3;
            return nodePositions[3];
            }else if(gameboard[0] == 0  &&  gameboard[3] == 1  &&  gameboard[6] == 1)
            {
            skynetPlace = 0;
            return nodePositions[0];
            }else if(gameboard[1] == 1  &&  gameboard[4] == 1  &&  gameboard[7] == 0)
            {
            skynetPlace = 7;
            return nodePositions[7];
            }else if(gameboard[1] == 1  &&  gameboard[4] == 0  &&  gameboard[7] == 1)
            {
            skynetPlace = 4;
            return nodePositions[4];
            }else if(gameboard[1] == 0  &&  gameboard[4] == 1  &&  gameboard[7] == 1)
            {
            skynetPlace = 1;
            return nodePositions[1];
            }else if(gameboard[2] == 1  &&  gameboard[5] == 1  &&  gameboard[8] == 0)
            {
            skynetPlace = 8;
            return nodePositions[8];
            }else if(gameboard[2] == 1  &&  gameboard[5] == 0  &&  gameboard[8] == 1)
            {
            skynetPlace = 5;
            return nodePositions[5];
            }else if(gameboard[2] == 0  &&  gameboard[5] == 1  &&  gameboard[8] == 1)
            {
            skynetPlace = 2;
            return nodePositions[2];
            }else if(gameboard[0] == 1  &&  gameboard[4] == 1  &&  gameboard[8] == 0)
            {
            skynetPlace = 8;
            return nodePositions[8];
            }else if(gameboard[0] == 1  &&  gameboard[4] == 0  &&  gameboard[8] == 1)
            {
            skynetPlace = 4;
            return nodePositions[4];
            }else if(gameboard[0] == 0  &&  gameboard[4] == 1  &&  gameboard[8] == 1)
            {
            skynetPlace = 0;
            return nodePositions[0];
            }else if(gameboard[6] == 0  &&  gameboard[4] == 1  &&  gameboard[2] == 1)
            {
            skynetPlace = 6;
            return nodePositions[6];
            }else if(gameboard[6] == 1  &&  gameboard[4] == 0  &&  gameboard[2] == 1)
            {
            skynetPlace = 4;
            return nodePositions[4];
            }else if(gameboard[6] == 1  &&  gameboard[4] == 1  &&  gameboard[2] == 0)
            {
            skynetPlace = 2;
            return nodePositions[2];
            }
        return new Vector3(100, 100, 100);
    }

    /// <summary>
    /// Picks a corner by where player 1 stands: a piece at 0 or 8 gives 2 or 6, a piece at 2 or 6
    /// gives 0 or 8, and an edge piece gives one of its two adjacent corners. Checks run in that
    /// order and the first match decides. A player 1 piece only in the middle returns none.
    /// </summary>
    private Vector3 SKYNETTAKEACORNER()
    {
        if(gameboard[0] == 1  ||  gameboard[8] == 1)
        {
            int[] choices = new int[] {2, 6};
            int randCorner = choices[Random.Range(0, choices.Length)];
            skynetPlace = randCorner;
            return nodePositions[randCorner];
        }
        if(gameboard[2] == 1  ||  gameboard[6] == 1)
        {
            int[] choices = new int[] {0, 8};
            int randCorner = choices[Random.Range(0, choices.Length)];
            skynetPlace = randCorner;
            return nodePositions[randCorner];
        }
        if(gameboard[1] == 1)
        {
            int[] choices = new int[] {0, 2};
            int randCorner = choices[Random.Range(0, choices.Length)];
            skynetPlace = randCorner;
            return nodePositions[randCorner];
        }
        if(gameboard[7] == 1)
        {
            int[] choices = new int[] {6, 8};
            int randCorner = choices[Random.Range(0, choices.Length)];
            skynetPlace = randCorner;
            return nodePositions[randCorner];
        }
        if(gameboard[3] == 1)
        {
            int[] choices = new int[] {0, 6};
            int randCorner = choices[Random.Range(0, choices.Length)];
            skynetPlace = randCorner;
            return nodePositions[randCorner];
        }
        if(gameboard[5] == 1)
        {
            int[] choices = new int[] {2, 8};
            int randCorner = choices[Random.Range(0, choices.Length)];
            skynetPlace = randCorner;
            return nodePositions[randCorner];
        }
        return new Vector3(100, 100, 100);
    }

    /// <summary>
    /// emptySpaces must equal the number of zeros in gameboard, or the array is too small or keeps
    /// trailing zeros. For example, with empty cells 1, 5 and 7 the choices are {1,5,7} and one is
    /// picked at random.
    /// </summary>
    private Vector3 SKYNETRANDOMSPACE(int emptySpaces)
    {
        int[] choices = new int[emptySpaces];
        int choiceCount = 0;

        int node = 0;
        foreach(int j in gameboard)
        {
            if(j == 0)
            {
                choices[choiceCount] = node;
                choiceCount = choiceCount + 1;
            }

            node = node + 1;
        }

        int randSpace = choices[Random.Range(0, choices.Length)];
        skynetPlace = randSpace;

        return nodePositions[randSpace];
    }


    /// <summary>
    /// Lists every step of a player 2 piece to an orthogonally adjacent empty node as a (from, to)
    /// pair, scanned in node order. These are the same non-king steps HightlightPlayableSpaces
    /// offers. For example, a piece at 0 with 1 empty and 3 occupied adds only 0,1.
    /// </summary>
    private void SKYNETSCANFORPOSSIBLESHIFTS()
    {
        print("SKYNET SCAN CALLED");
        possibleMoves = new List<int>();

        //0
        if(gameboard[0] == 2)
        {
            if(gameboard[1] == 0)
            {
                possibleMoves.Add(0);
                possibleMoves.Add(1);
            }
            if(gameboard[3] == 0)
            {
                possibleMoves.Add(0);
                possibleMoves.Add(3);
            }
        }
        //1
        if(gameboard[1] == 2)
        {
            if(gameboard[0] == 0)
            {
                possibleMoves.Add(1);
                possibleMoves.Add(0);
            }
            if(gameboard[2] == 0)
            {
                possibleMoves.Add(1);
                possibleMoves.Add(2);
            }
            if(gameboard[4] == 0)
            {
                possibleMoves.Add(1);
                possibleMoves.Add(4);
            }
        }
        //2
        if(gameboard[2] == 2)
        {
            if(gameboard[1] == 0)
            {
                possibleMoves.Add(2);
                possibleMoves.Add(1);
            }
            if(gameboard[5] == 0)
            {
                possibleMoves.Add(2);
                possibleMoves.Add(5);
            }
        }
        //3
        if(gameboard[3] == 2)
        {
            if(gameboard[0] == 0)
            {
                possibleMoves.Add(3);
                possibleMoves.Add(0);
            }
            if(gameboard[4] == 0)
            {
                possibleMoves.Add(3);
                possibleMoves.Add(4);
            }
            if(gameboard[6] == 0)
            {
                possibleMoves.Add(3);
                possibleMoves.Add(6);
            }
        }
        //4
        if(gameboard[4] == 2)
        {
            if(gameboard[1] == 0)
            {
                possibleMoves.Add(4);
                possibleMoves.Add(1);
            }
            if(gameboard[3] == 0)
            {
                possibleMoves.Add(4);
                possibleMoves.Add(3);
            }
            if(gameboard[5] == 0)
            {
                possibleMoves.Add(4);
                possibleMoves.Add(5);
            }
            if(gameboard[7] == 0)
            {
                possibleMoves.Add(4);
                possibleMoves.Add(7);
            }
        }
        //5
        if(gameboard[5] == 2)
        {
            if(gameboard[2] == 0)
            {
                possibleMoves.Add(5);
                possibleMoves.Add(2);
            }
            if(gameboard[4] == 0)
            {
                possibleMoves.Add(5);
                possibleMoves.Add(4);
            }
            if(gameboard[8] == 0)
            {
                possibleMoves.Add(5);
                possibleMoves.Add(8);
            }
        }
        //6
        if(gameboard[6] == 2)
        {
            if(gameboard[3] == 0)
            {
                possibleMoves.Add(6);
                possibleMoves.Add(3);
            }
            if(gameboard[7] == 0)
            {
                possibleMoves.Add(6);
                possibleMoves.Add(7);
            }
        }
        //7
        if(gameboard[7] == 2)
        {
            if(gameboard[4] == 0)
            {
                possibleMoves.Add(7);
                possibleMoves.Add(4);
            }
            if(gameboard[6] == 0)
            {
                possibleMoves.Add(7);
                possibleMoves.Add(6);
            }
            if(gameboard[8] == 0)
            {
                possibleMoves.Add(7);
                possibleMoves.Add(8);
            }
        }
        //8
        if(gameboard[8] == 2)
        {
            if(gameboard[5] == 0)
            {
                possibleMoves.Add(8);
                possibleMoves.Add(5);
            }
            if(gameboard[7] == 0)
            {
                possibleMoves.Add(8);
                possibleMoves.Add(7);
            }
        }

        // moves is replaced on every scan, so entries from earlier turns never remain.
        moves = possibleMoves.ToArray();
    }

    #endregion


    #region Action Methods
    /// <summary>
    /// Mouse position in world space. The conversion to Vector2 drops z, so only x and y are used
    /// in distance and raycast checks.
    /// </summary>
    Vector2 CurrentTouchPosition
    {
        get
        {
            return Camera.main.ScreenToWorldPoint (Input.mousePosition);
        }
    }

    /// <summary>
    /// Selects a player 1 piece. The first raycast hit must be a player 1 clone; it then grows to
    /// 0.55, and the node within 0.9 of the tap becomes the start node and shows its destinations.
    /// A hit on anything else still overwrites activePiece but activates nothing.
    /// </summary>
    void ActivatePlayer1Piece()
    {
        //Find Position of where we pressed the screen
        Vector2 tap = CurrentTouchPosition;

        //Define how far away a user can press and it still counts as a press in the nearest box.
        float BufferZone = 0.9f;

        //Check if we are trying to touch an object
         RaycastHit2D[] hits = Physics2D.RaycastAll(tap, tap, .5f);

         if (hits.Length > 0)
        {
            RaycastHit2D rayHit = hits[0];
            if (rayHit.transform != null)
            {
                activePiece = rayHit.transform.gameObject;
             
                if (activePiece.name == player1PieceName + "(Clone)")
                {
                    activePiece.transform.localScale = new Vector3 (0.55f, 0.55f, 0);
                    // Set before the node search, so a tap with no node within 0.9 still counts as
                    // a selection. The next click finds no lit node and cancels it.
                    isPieceActive = true;

                    //Run through all node positions and see which we are closest to.
                    //When we find node we are closest to, Activate it.
                    int node = 0;
                    foreach (Vector2 pos in nodePositions)
                    {
                        float distance = Vector3.Distance (pos, tap);

                        if (distance < BufferZone)
                        {
                            HightlightPlayableSpaces(node);
                            shiftPieceStartNode = node;
                        }
                        node++;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Same selection for player 2 clones, using player2PieceName.
    /// </summary>
    void ActivatePlayer2Piece()
    {
        //Find Position of where we pressed the screen
        Vector2 tap = CurrentTouchPosition;

        //Define how far away a user can press and it still counts as a press in the nearest box.
        float BufferZone = 0.9f;

        //Check if we are trying to touch an object
        RaycastHit2D[] hits = Physics2D.RaycastAll(tap, tap, .5f);

        if (hits.Length > 0)
        {
            RaycastHit2D rayHit = hits[0];
            if (rayHit.transform != null)
            {
                activePiece = rayHit.transform.gameObject;

                  if (activePiece.name == player2PieceName + "(Clone)")
                {
                    activePiece.transform.localScale = new Vector3 (0.55f, 0.55f, 0);
                    isPieceActive = true;

                    //Run through all node positions and see which we are closest to.
                    //When we find node we are closest to, Activate it.
                    int node = 0;
                    foreach (Vector2 pos in nodePositions)
                    {
                        float distance = Vector3.Distance (pos, tap);

                        if (distance < BufferZone)
                        {
                            HightlightPlayableSpaces(node);
                            shiftPieceStartNode = node;
                        }
                        node++;
                    }
                }
            }
        }
    }

    //Deactivate all sprite renderes so our board is brand new, no highlighted locations!
    void DeactivatePiece()
    {
        // Both branches reset to the same 0.5 scale, whichever side owns the piece.
        if (activePiece.gameObject.name == player1PieceName + "(Clone)")
        {
            activePiece.transform.localScale = new Vector3 (0.5F, 0.5f, 0);
        }
        else
        {
            activePiece.transform.localScale = new Vector3 (0.5F, 0.5f, 0);
        }

        // All sixteen slot highlights are switched off. Since IsMoveValid treats a lit slot as a
        // legal destination, any light left on would allow a move the next time.
        rend = slot0.gameObject.GetComponent<SpriteRenderer>();
        rend.enabled = false;

        rend = slot1.gameObject.GetComponent<SpriteRenderer>();
        rend.enabled = false;

        rend = slot2.gameObject.GetComponent<SpriteRenderer>();
        rend.enabled = false;

        rend = slot3.gameObject.GetComponent<SpriteRenderer>();
        rend.enabled = false;

        rend = slot4.gameObject.GetComponent<SpriteRenderer>();
        rend.enabled = false;

        rend = slot5.gameObject.GetComponent<SpriteRenderer>();
        rend.enabled = false;

        rend = slot6.gameObject.GetComponent<SpriteRenderer>();
        rend.enabled = false;

        rend = slot7.gameObject.GetComponent<SpriteRenderer>();
        rend.enabled = false;

        rend = slot8.gameObject.GetComponent<SpriteRenderer>();
        rend.enabled = false;

        rend = slot9.gameObject.GetComponent<SpriteRenderer>();
        rend.enabled = false;

        rend = slot10.gameObject.GetComponent<SpriteRenderer>();
        rend.enabled = false;

        rend = slot11.gameObject.GetComponent<SpriteRenderer>();
        rend.enabled = false;

        rend = slot12.gameObject.GetComponent<SpriteRenderer>();
        rend.enabled = false;

        rend = slot13.gameObject.GetComponent<SpriteRenderer>();
        rend.enabled = false;

        rend = slot14.gameObject.GetComponent<SpriteRenderer>();
        rend.enabled = false;

        rend = slot15.gameObject.GetComponent<SpriteRenderer>();
        rend.enabled = false;

        isPieceActive = false;
    }

    void ShiftPiece()
    {
        // Moves only the scene object. The board arrays are updated afterwards by
        // UpdateGameboardArray.
        activePiece.transform.position = nodePositions[shiftPieceToNode];
        //if we are moving the king that is in the corner (the spot with the larger sprite), update the position.

        if(shiftPieceStartNode == p1KingNode)
        {
            p1KingNode = shiftPieceToNode;
        }

        if(shiftPieceStartNode == p2KingNode)
        {
            p2KingNode = shiftPieceToNode;
        }
    }

    /// <summary>
    /// Clears the source cell and writes the mover's number into the destination, in both boards,
    /// so the look-ahead board matches the real one.
    /// </summary>
    void UpdateGameboardArray(int player)
    {
        gameboard [shiftPieceStartNode] = 0;
        gameboard [shiftPieceToNode] = player;

        gameboardProposed [shiftPieceStartNode] = 0;
        gameboardProposed [shiftPieceToNode] = player;
    }


    /// <summary>
    /// A click counts as a move when it is within 1.0 of a node whose highlight is on. Nodes are
    /// tried in index order and the first match becomes shiftPieceToNode.
    /// </summary>
    bool IsMoveValid()
    {
        Vector3 pos;
        Vector3 posW;

        //Define how far away a user can press and it still counts as a press in the nearest box.
        float BufferZone = 1f;
        pos = Input.mousePosition;
        posW = Camera.main.ScreenToWorldPoint (pos) + new Vector3 (0, 0, 10);

        int node = 0;
        foreach (Vector2 location in nodePositions)
        {
            float distance = Vector3.Distance (location, posW);

            if (distance < BufferZone && IsSpriteRendererVisibile (node))
            {
                shiftPieceToNode = node;
                return true;
            }

            node++;
        }

        return false;
    }

    /// <summary>
    /// Maps node 0 to 15 onto slot0 to slot15 and reports whether that slot's highlight is on. Any
    /// other index reports false.
    /// </summary>
    bool IsSpriteRendererVisibile(int node)
    {
        //Really bad, but it works.. easy to add more nodes just add another 'if' statement or two

        if (node == 0)
        {
            rend = slot0.gameObject.GetComponent<SpriteRenderer>();
            if (rend.enabled == true)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        else if (node == 1)
        {

            rend = slot1.gameObject.GetComponent<SpriteRenderer>();
            if (rend.enabled == true)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        else if (node == 2)
        {

            rend = slot2.gameObject.GetComponent<SpriteRenderer>();
            if (rend.enabled == true)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        else if (node == 3)
        {
            rend = slot3.gameObject.GetComponent<SpriteRenderer>();
            if (rend.enabled == true)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        else if (node == 4)
        {

            rend = slot4.gameObject.GetComponent<SpriteRenderer>();
            if (rend.enabled == true)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        else if (node == 5)
        {
            rend = slot5.gameObject.GetComponent<SpriteRenderer>();
            if (rend.enabled == true)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        else if (node == 6)
        {

            rend = slot6.gameObject.GetComponent<SpriteRenderer>();
            if (rend.enabled == true)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        else if (node == 7)
        {
            rend = slot7.gameObject.GetComponent<SpriteRenderer>();
            if (rend.enabled == true)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        else if (node == 8)
        {

            rend = slot8.gameObject.GetComponent<SpriteRenderer>();
            if (rend.enabled == true)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        else if (node == 9)
        {
            rend = slot9.gameObject.GetComponent<SpriteRenderer>();
            if (rend.enabled == true)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        else if (node == 10)
        {

            rend = slot10.gameObject.GetComponent<SpriteRenderer>();
            if (rend.enabled == true)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        else if (node == 11)
        {
            rend = slot11.gameObject.GetComponent<SpriteRenderer>();
            if (rend.enabled == true)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        else if (node == 12)
        {

            rend = slot12.gameObject.GetComponent<SpriteRenderer>();
            if (rend.enabled == true)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        else if (node == 13)
        {

            rend = slot13.gameObject.GetComponent<SpriteRenderer>();
            if (rend.enabled == true)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        else if (node == 14)
        {
            rend = slot14.gameObject.GetComponent<SpriteRenderer>();
            if (rend.enabled == true)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        else if (node == 15)
        {

            rend = slot15.gameObject.GetComponent<SpriteRenderer>();
            if (rend.enabled == true)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        return false;
    }


    /// <summary>
    /// Lights the empty nodes the piece at node may step to. A normal piece gets only orthogonal
    /// neighbours. The current side's king also gets the diagonal ones, so a king at 4 may reach
    /// any empty cell. The p2 king block is followed by the p1 if/else, but the orthogonal set in
    /// the else is a subset of the king set, so it adds nothing for player 2's king.
    /// </summary>
    void HightlightPlayableSpaces( int node )
    {

        //Really bad, but it works.. easy to add more nodes just add another 'if' statement or two
        if (node == 0)
        {
            if(p2KingNode == 0 && !isPlayerOnesTurn){

                //.1
                if (gameboard[1] == 0)
                {
                    rend = slot1.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                }

                //.4
                if (gameboard[4] == 0)
                {
                    rend = slot4.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                }

                //.3
                if (gameboard[3] == 0)
                {
                    rend = slot3.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                    
                }
            }
            if(p1KingNode == 0 && isPlayerOnesTurn){

                //.1
                if (gameboard[1] == 0)
                {
                    rend = slot1.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                }

                //.4
                if (gameboard[4] == 0)
                {
                    rend = slot4.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                }

                //.3
                if (gameboard[3] == 0)
                {
                    rend = slot3.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                    
                }
            }
            else{
                //.1
                if (gameboard[1] == 0)
                {
                    rend = slot1.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                }
                //.3
                if (gameboard[3] == 0)
                {
                    rend = slot3.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                    
                }
            }
        }
        else if (node == 1)
        {
            if(p2KingNode == 1 && !isPlayerOnesTurn){

                //.0
                if (gameboard[0] == 0)
                {
                    rend = slot0.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                }

                //.2
                if (gameboard[2] == 0)
                {
                    rend = slot2.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                }

                //.3
                if (gameboard[3] == 0)
                {
                    rend = slot3.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                    
                }

                //.4
                if (gameboard[4] == 0)
                {
                    rend = slot4.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                }

                //.5
                if (gameboard[5] == 0)
                {
                    rend = slot5.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                    
                }
            }
            if(p1KingNode == 1 && isPlayerOnesTurn){

                //.0
                if (gameboard[0] == 0)
                {
                    rend = slot0.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                }

                //.2
                if (gameboard[2] == 0)
                {
                    rend = slot2.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                }

                //.3
                if (gameboard[3] == 0)
                {
                    rend = slot3.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                    // ChangeHighlightedSpaceColor has an empty body, so this call leaves the
                    // renderer unchanged.
                    ChangeHighlightedSpaceColor(rend);
                }

                //.4
                if (gameboard[4] == 0)
                {
                    rend = slot4.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                    
                }

                //.5
                if (gameboard[5] == 0)
                {
                    rend = slot5.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                    
                }
            }
            else{
                //.0
                if (gameboard[0] == 0)
                {
                    rend = slot0.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                }
                //.2
                if (gameboard[2] == 0)
                {
                    rend = slot2.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                }
                //.4
                if (gameboard[4] == 0)
                {
                    rend = slot4.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                }
            }
        }
        else if (node == 2)
        {
            if(p2KingNode == 2 && !isPlayerOnesTurn){
                //.1
                if (gameboard[1] == 0)
                {
                    rend = slot1.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                }

                //.4
                if (gameboard[4] == 0)
                {
                    rend = slot4.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                }

                //.5
                if (gameboard[5] == 0)
                {
                    rend = slot5.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                    
                }
            }
            if(p1KingNode == 2 && isPlayerOnesTurn){
                //.1
                if (gameboard[1] == 0)
                {
                    rend = slot1.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                }

                //.4
                if (gameboard[4] == 0)
                {
                    rend = slot4.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                }

                //.5
                if (gameboard[5] == 0)
                {
                    rend = slot5.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                    
                }
            }
            else{
                //.1
                if (gameboard[1] == 0)
                {
                    rend = slot1.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                }
                //.5
                if (gameboard[5] == 0)
                {
                    rend = slot5.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                    
                }
            }
        }
        else if (node == 3)
        {
            if(p2KingNode == 3 && !isPlayerOnesTurn){
                //.0
                if (gameboard[0] == 0)
                {
                    rend = slot0.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                }

                //.1
                if (gameboard[1] == 0)
                {
                    rend = slot1.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                }

                //.4
                if (gameboard[4] == 0)
                {
                    rend = slot4.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                }

                //.6
                if (gameboard[6] == 0)
                {
                    rend = slot6.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                    
                }

                //.7
                if (gameboard[7] == 0)
                {
                    rend = slot7.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                    
                }
            }
            if(p1KingNode == 3 && isPlayerOnesTurn){
                //.0
                if (gameboard[0] == 0)
                {
                    rend = slot0.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                }

                //.1
                if (gameboard[1] == 0)
                {
                    rend = slot1.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                }

                //.4
                if (gameboard[4] == 0)
                {
                    rend = slot4.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                }

                //.6
                if (gameboard[6] == 0)
                {
                    rend = slot6.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                    
                }

                //.7
                if (gameboard[7] == 0)
                {
                    rend = slot7.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                    
                }
            }
            else{
                //.0
                if (gameboard[0] == 0)
                {
                    rend = slot0.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                }
                //.4
                if (gameboard[4] == 0)
                {
                    rend = slot4.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                }
                //.6
                if (gameboard[6] == 0)
                {
                    rend = slot6.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                    
                }
            }
        }
        else if (node == 4)
        {
            if(p2KingNode == 4 && !isPlayerOnesTurn){
                //.0
                if (gameboard[0] == 0)
                {
                    rend = slot0.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                }

                //.1
                if (gameboard[1] == 0)
                {
                    rend = slot1.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                }

                //.2
                if (gameboard[2] == 0)
                {
                    rend = slot2.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                    
                }

                //.3
                if (gameboard[3] == 0)
                {
                    rend = slot3.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                    
                }

                //.5
                if (gameboard[5] == 0)
                {
                    rend = slot5.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                    
                }

                //.6
                if (gameboard[6] == 0)
                {
                    rend = slot6.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                    
                }

                //.7
                if (gameboard[7] == 0)
                {
                    rend = slot7.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                    
                }

                //.8
                if (gameboard[8] == 0)
                {
                    rend = slot8.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                }
            }
            if(p1KingNode == 4 && isPlayerOnesTurn){
                //.0
                if (gameboard[0] == 0)
                {
                    rend = slot0.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                }

                //.1
                if (gameboard[1] == 0)
                {
                    rend = slot1.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                }

                //.2
                if (gameboard[2] == 0)
                {
                    rend = slot2.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                    
                }

                //.3
                if (gameboard[3] == 0)
                {
                    rend = slot3.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                    
                }

                //.5
                if (gameboard[5] == 0)
                {
                    rend = slot5.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                    
                }

                //.6
                if (gameboard[6] == 0)
                {
                    rend = slot6.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                    
                }

                //.7
                if (gameboard[7] == 0)
                {
                    rend = slot7.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                    
                }

                //.8
                if (gameboard[8] == 0)
                {
                    rend = slot8.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                }
            }
            else{
                //.1
                if (gameboard[1] == 0)
                {
                    rend = slot1.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                }
                //.3
                if (gameboard[3] == 0)
                {
                    rend = slot3.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                }
                //.5
                if (gameboard[5] == 0)
                {
                    rend = slot5.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                    
                }
                //.7
                if (gameboard[7] == 0)
                {
                    rend = slot7.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                    
                }
            }
        }
        else if (node == 5)
        {
            if(p2KingNode == 5 && !isPlayerOnesTurn){
                //.1
                if (gameboard[1] == 0)
                {
                    rend = slot1.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                }

                //.2
                if (gameboard[2] == 0)
                {
                    rend = slot2.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                    
                }

                //.4
                if (gameboard[4] == 0)
                {
                    rend = slot4.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                    
                }

                //.7
                if (gameboard[7] == 0)
                {
                    rend = slot7.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                    
                }

                //.8
                if (gameboard[8] == 0)
                {
                    rend = slot8.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                }
            }
            if(p1KingNode == 5 && isPlayerOnesTurn){
                //.1
                if (gameboard[1] == 0)
                {
                    rend = slot1.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                }

                //.2
                if (gameboard[2] == 0)
                {
                    rend = slot2.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                    
                }

                //.4
                if (gameboard[4] == 0)
                {
                    rend = slot4.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                    
                }

                //.7
                if (gameboard[7] == 0)
                {
                    rend = slot7.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                    
                }

                //.8
                if (gameboard[8] == 0)
                {
                    rend = slot8.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                }
            }
            else{
                //.2
                if (gameboard[2] == 0)
                {
                    rend = slot2.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                }

                //.4
                if (gameboard[4] == 0)
                {
                    rend = slot4.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                }

                //.8
                if (gameboard[8] == 0)
                {
                    rend = slot8.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                }
            }
        }
        else if (node == 6)
        {
            if(p2KingNode == 6 && !isPlayerOnesTurn){
                //.3
                if (gameboard[3] == 0)
                {
                    rend = slot3.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                }

                //.4
                if (gameboard[4] == 0)
                {
                    rend = slot4.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                }

                //.7
                if (gameboard[7] == 0)
                {
                    rend = slot7.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                }
            }
            if(p1KingNode == 6 && isPlayerOnesTurn){
                //.3
                if (gameboard[3] == 0)
                {
                    rend = slot3.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                }

                //.4
                if (gameboard[4] == 0)
                {
                    rend = slot4.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                }

                //.7
                if (gameboard[7] == 0)
                {
                    rend = slot7.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                }
            }
            else{
                //.3
                if (gameboard[3] == 0)
                {
                    rend = slot3.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                }
                //.7
                if (gameboard[7] == 0)
                {
                    rend = slot7.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                }
            }
        }
        else if (node == 7)
        {
            if(p2KingNode == 7 && !isPlayerOnesTurn){

                //.3
                if (gameboard[3] == 0)
                {
                    rend = slot3.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                }

                //.4
                if (gameboard[4] == 0)
                {
                    rend = slot4.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                }

                //.5
                if (gameboard[5] == 0)
                {
                    rend = slot5.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                    
                }

                //.6
                if (gameboard[6] == 0)
                {
                    rend = slot6.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                    
                }

                //.8
                if (gameboard[8] == 0)
                {
                    rend = slot8.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                }
            }
            if(p1KingNode == 7 && isPlayerOnesTurn){

                //.3
                if (gameboard[3] == 0)
                {
                    rend = slot3.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                }

                //.4
                if (gameboard[4] == 0)
                {
                    rend = slot4.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                }

                //.5
                if (gameboard[5] == 0)
                {
                    rend = slot5.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                    
                }

                //.6
                if (gameboard[6] == 0)
                {
                    rend = slot6.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                    
                }

                //.8
                if (gameboard[8] == 0)
                {
                    rend = slot8.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                }
            }
            else{
                //.4
                if (gameboard[4] == 0)
                {
                    rend = slot4.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                }
                //.6
                if (gameboard[6] == 0)
                {
                    rend = slot6.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                }
                //.8
                if (gameboard[8] == 0)
                {
                    rend = slot8.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                }
            }
        }
        else if (node == 8)
        {
            if(p2KingNode == 8 && !isPlayerOnesTurn){
                //.4
                if (gameboard[4] == 0)
                {
                    rend = slot4.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                }

                //.5
                if (gameboard[5] == 0)
                {
                    rend = slot5.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                    
                }

                //.7
                if (gameboard[7] == 0)
                {
                    rend = slot7.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                }
            }
            if(p1KingNode == 8 && isPlayerOnesTurn){
                //.4
                if (gameboard[4] == 0)
                {
                    rend = slot4.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                }

                //.5
                if (gameboard[5] == 0)
                {
                    rend = slot5.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                    
                }

                //.7
                if (gameboard[7] == 0)
                {
                    rend = slot7.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                }
            }
            else{
                //.5
                if (gameboard[5] == 0)
                {
                    rend = slot5.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                }

                //.7
                if (gameboard[7] == 0)
                {
                    rend = slot7.gameObject.GetComponent<SpriteRenderer>();
                    rend.enabled = true;
                }
            }
        }
    }

    #endregion

    #region Initializers

    /// <summary>
    /// Copies the nine slot positions with z set to 0 and hides their highlights so the board
    /// starts with none lit. slot9 to slot15 are neither placed nor hidden here.
    /// </summary>
    void InitializeNodePositions()
    {
        nodePositions = new Vector3[] { 
            new Vector3(slot0.transform.position.x, slot0.transform.position.y, 0), 
            new Vector3(slot1.transform.position.x, slot1.transform.position.y, 0), 
            new Vector3(slot2.transform.position.x, slot2.transform.position.y, 0), 
            new Vector3(slot3.transform.position.x, slot3.transform.position.y, 0), 
            new Vector3(slot4.transform.position.x, slot4.transform.position.y, 0), 
            new Vector3(slot5.transform.position.x, slot5.transform.position.y, 0), 
            new Vector3(slot6.transform.position.x, slot6.transform.position.y, 0), 
            new Vector3(slot7.transform.position.x, slot7.transform.position.y, 0), 
            new Vector3(slot8.transform.position.x, slot8.transform.position.y, 0),
        };

//"slot 0"
        rend = slot0.gameObject.GetComponent<SpriteRenderer>();
        rend.enabled = false;
        //"slot 1"
        rend = slot1.gameObject.GetComponent<SpriteRenderer>();
        rend.enabled = false;
        //"slot 2"
        rend = slot2.gameObject.GetComponent<SpriteRenderer>();
        rend.enabled = false;
        //"slot 3"
        rend = slot3.gameObject.GetComponent<SpriteRenderer>();
        rend.enabled = false;
        //"slot 4"
        rend = slot4.gameObject.GetComponent<SpriteRenderer>();
        rend.enabled = false;
        //"slot 5"
        rend = slot5.gameObject.GetComponent<SpriteRenderer>();
        rend.enabled = false;
        //"slot 6"
        rend = slot6.gameObject.GetComponent<SpriteRenderer>();
        rend.enabled = false;
        //"slot 7"
        rend = slot7.gameObject.GetComponent<SpriteRenderer>();
        rend.enabled = false;
        //"slot 8"
        rend = slot8.gameObject.GetComponent<SpriteRenderer>();
        rend.enabled = false;
        
    }

    void InitializeGameboard()
    {
        // New int arrays are all zeros, meaning every cell starts empty on both boards.
        gameboard = new int[9];
        gameboardProposed = new int[9];
    }

    //Just the 4 corner spaces in arr
    void InitializeAICheckSpaces()
    {
        // The four corner cells of the 3x3 board, used by SKYNETMIDDLETAKEN.
        corners = new int[] {0, 2, 6, 8};
    }


    #endregion

    #region Helper Methods
    //Take a node param, find if it has nothing in it.
    public bool IsSpaceEmpty(int node)
    {
        // node must be 0 to 8, the size of gameboard.
        if (gameboard[node] == 0)
            return true;
        else
            return false;
    }

    /// <summary>
    /// Checks the eight lines for player 1 and then for player 2, returning at the first full line.
    /// It sets winner as a side effect, so a look-ahead on gameboardProposed also changes it. If
    /// both sides held a line, player 1 would be reported.
    /// </summary>
    bool CheckForWin(int[] whichBoard)
    {
        //Row 1 check
        if (whichBoard[0] == 1 && whichBoard[1] == 1 && whichBoard[2] == 1)
        {
            Debug.Log("PLAYER 1 WINS");
            winner = 1;
            return true;
        }
        //Row 2 check
        else if (whichBoard[3] == 1 && whichBoard[4] == 1 && whichBoard[5] == 1)
        {
            Debug.Log("PLAYER 1 WINS");
            winner = 1;
            return true;
        }
        //Row 3 check
        else if (whichBoard[6] == 1 && whichBoard[7] == 1 && whichBoard[8] == 1)
        {
            Debug.Log("PLAYER 1 WINS");
            winner = 1;
            return true;
        }
        //Col 1 check
        else if (whichBoard[0] == 1 && whichBoard[3] == 1 && whichBoard[6] == 1)
        {
            Debug.Log("PLAYER 1 WINS");
            winner = 1;
            return true;
        }
        //Col 2 check
        else if (whichBoard[1] == 1 && whichBoard[4] == 1 && whichBoard[7] == 1)
        {
            Debug.Log("PLAYER 1 WINS");
            winner = 1;
            return true;
        }
        //Col 3 check
        else if (whichBoard[2] == 1 && whichBoard[5] == 1 && whichBoard[8] == 1)
        {
            Debug.Log("PLAYER 1 WINS");
            winner = 1;
            return true;
        }
        //Diagnol 1 check
        else if (whichBoard[0] == 1 && whichBoard[4] == 1 && whichBoard[8] == 1)
        {
            Debug.Log("PLAYER 1 WINS");
            winner = 1;
            return true;
        }
        //Diagnol 2 check
        else if (whichBoard[2] == 1 && whichBoard[4] == 1 && whichBoard[6] == 1)
        {
            Debug.Log("PLAYER 1 WINS");
            winner = 1;
            return true;
        }
        //Row 1 check
        if (whichBoard[0] == 2 && whichBoard[1] == 2 && whichBoard[2] == 2)
        {
            Debug.Log("PLAYER 2 WINS");
            winner = 2;
            return true;
        }
        //Row 2 check
        else if (whichBoard[3] == 2 && whichBoard[4] == 2 && whichBoard[5] == 2)
        {
            Debug.Log("PLAYER 2 WINS");
            winner = 2;
            return true;
        }
        //Row 3 check
        else if (whichBoard[6] == 2 && whichBoard[7] == 2 && whichBoard[8] == 2)
        {
            Debug.Log("PLAYER 2 WINS");
            winner = 2;
            return true;
        }
        //Col 1 check
        else if (whichBoard[0] == 2 && whichBoard[3] == 2 && whichBoard[6] == 2)
        {
            Debug.Log("PLAYER 2 WINS");
            winner = 2;
            return true;
        }
        //Col 2 check
        else if (whichBoard[1] == 2 && whichBoard[4] == 2 && whichBoard[7] == 2)
        {
            Debug.Log("PLAYER 2 WINS");
            winner = 2;
            return true;
        }
        //Col 3 check
        else if (whichBoard[2] == 2 && whichBoard[5] == 2 && whichBoard[8] == 2)
        {
            Debug.Log("PLAYER 2 WINS");
            winner = 2;
            return true;
        }
        //Diagnol 1 check
        else if (whichBoard[0] == 2 && whichBoard[4] == 2 && whichBoard[8] == 2)
        {
            Debug.Log("PLAYER 2 WINS");
            winner = 2;
            return true;
        }
        //Diagnol 2 check
        else if (whichBoard[2] == 2 && whichBoard[4] == 2 && whichBoard[6] == 2)
        {
            Debug.Log("PLAYER 2 WINS");
            winner = 2;
            return true;
        }


        return false;
    }

    //This function calls every piece and adds a force
    void GameOver(int winner)
    {
        // Every piece gets mass 50 and a random push. AddForce and AddForce2 act on the shared
        // rigid field, so each piece's body must be assigned to it just before the call.
        player2pieces = GameObject.FindGameObjectsWithTag("Player2piece");
        foreach (GameObject g in player2pieces)
        {
            rigid = g.GetComponent<Rigidbody2D>();
            rigid.mass = 50;
            AddForce();
        }

        player1pieces = GameObject.FindGameObjectsWithTag("Player1piece");
        foreach (GameObject g in player1pieces)
        {
            rigid = g.GetComponent<Rigidbody2D>();
            rigid.mass = 50;
            // Player 1 pieces are pushed with up to 300 on each axis, against 600 for player 2
            // pieces.
            AddForce2();
        }


        // Setting this last makes Update stop handling turns from the next click on.
        isGameOver = true;
    }

    void LoadScene(string sceneName)
    {
        SceneManager.LoadScene(sceneName);
    }

    void AddForce()
    {

        // The float form of Random.Range includes both ends, so each axis gets a value from -600
        // to 600 inclusive.
        float force = 600;
        rigid.AddForce(new Vector2(Random.Range(-force, force), Random.Range(-force, force)));

    }

    void AddForce2()
    {
        float force = 300;
        rigid.AddForce(new Vector2(Random.Range(-force, force), Random.Range(-force, force)));

    }

    //Cool effect for winned piece
    void AddWinningPieceAnimation(int winnerFinal)
    {
        // Chooses the winner's piece object, which is player 2's for any value other than 1.
        GameObject winningPiece;
        if(winnerFinal == 1){
            winningPiece= player1;
        }else{
            winningPiece= player2;
        }

        if(!pieceAdded){
            winningPiece.gameObject.transform.localScale = new Vector3(1.2f, 1.2f, 0);
            // Spawns 60 copies once. Integer Random.Range excludes its maximum, so x and y come
            // from -1, 0 and 1 (nine points), and the angle is a whole number from 0 to 359.
            for(int i = 0; i < 60; i++){
                float randAngle = Random.Range(0, 360);

                //gameboard location coords
                int randX = Random.Range(-1, 2);
                int randY = Random.Range(-1, 2);

                Instantiate(winningPiece,
                            new Vector2(randX, randY),
                            Quaternion.Euler(new Vector3(0, 0, randAngle)));
            }

            pieceAdded = true;

        }

        // Called every frame while the match is decided, so the chosen piece object grows by 0.1
        // per frame.
        winningPiece.gameObject.transform.localScale += new Vector3(0.1f, 0.1f, 0);

        if(!moneyGiven)
        {
            // Adds 5 units through spaceCashHandler once per scene, guarded by moneyGiven.
            money.GetComponent<spaceCashHandler>().addSpaceCash(5);
            moneyGiven = true;
        }

    if(Input.GetMouseButtonDown(0)){
      // A click on the win screen loads the start menu scene for the active world, whose name is
      // "StartMenu" followed by activeWorld from SaveManager.
      LoadScene("StartMenu" + SaveManager.Instance.state.activeWorld);
        
    }
  }

    public void ChangeHighlightedSpaceColor(SpriteRenderer piece)
    {
        
    }

    #endregion

    void AddPlayerPiecesToUI()
    {
    }
}

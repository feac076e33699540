/*
 * Plays whole rounds of the board game through Play and Engine, clicking cells by index and
 * reading the board back as a nine-digit string, row 0 at the top, where 1 and 2 mark each
 * player's pieces and 0 an empty cell. The tests cover placing, picking and shifting pieces, every
 * winning line, the computer opponent's choices, reset and its win tally, a five-round match with
 * its payout and ad, banner ads, and the saved piece choice. Each test begins from Play.Start,
 * because the game keeps its state in statics that Start clears.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests
{
    static GameObject[] Pieces(string tag) => GameObject.FindGameObjectsWithTag(tag);
    /// <summary>
    /// Finds the cloned piece standing on a cell, using the same cell-to-position mapping as
    /// Play.Cell: cell 5 gives x = (2 - 1) * 2 = 2 and y = (1 - 1) * 2 = 0. The Vector3 comparison
    /// accepts a distance under 1e-5.
    /// </summary>
    static GameObject PieceAt(int cell) => Engine.Active().First(g => g.name.EndsWith("(Clone)") && g.transform.position == new Vector3((cell % 3 - 1) * 2, (1 - cell / 3) * 2, 0));

    [Fact]
    public void TwoPlayersPlaceShiftWithAKingAndWinARound()
    {
        Play.Game();
        // Clicking the occupied cell 4 a second time and then clicking (7, 7), off the board,
        // leave only player 1's piece at the centre, and the turn passes to player 2.
        Play.Cell(4, 4);
        Engine.Click(7, 7);
        Assert.Equal("000010000", Play.Board);
        Assert.False(Gameplay.isPlayerOnesTurn);
        // Turns alternate starting with player 2: 0 for player 2, 1 for player 1, then 7, 6 and 8.
        // Each side then has three pieces, so further clicks pick pieces up instead of placing new
        // ones.
        Play.Cell(0, 1, 7, 6, 8);
        Assert.Equal("210010122", Play.Board);
        Assert.Equal(3, Pieces("Player2piece").Length);

        // With three pieces each, player 1 clicking its piece at 1 makes it the king, and every
        // empty cell (2, 3 and 5) lights as a target.
        Play.Cell(1);
        Assert.True(Gameplay.player1PickedKing);
        Assert.Contains("isKinged", PieceAt(1).GetComponent<Animator>().triggers);
        Assert.Equal("235", Play.Lit);
        Play.Cell(5);
        Assert.Equal("200011122", Play.Board);
        Assert.Equal("", Play.Lit);
        // Player 2's piece at 0 lights only its neighbours 1 and 3, not the empty cell 2, unlike
        // the king.
        Play.Cell(0);
        Assert.Equal("13", Play.Lit);
        Play.Cell(1);
        Assert.Equal("020011122", Play.Board);

        // Player 1's other piece at 4 lights only 3. Clicking the unlit cell 2 drops the choice
        // without a move and keeps the turn with player 1.
        Play.Cell(4);
        Assert.Equal("3", Play.Lit);
        Play.Cell(2);
        Assert.Equal("", Play.Lit);
        Assert.Equal("020011122", Play.Board);
        Assert.True(Gameplay.isPlayerOnesTurn);
        Play.Cell(5);
        Assert.Equal("2", Play.Lit);
        // Moving the piece from 5 to 2 gives player 1 the diagonal 2, 4, 6 and ends the round, and
        // every piece on the board gets pushed.
        Play.Cell(2);
        Assert.Equal("021010122", Play.Board);
        Assert.True(Gameplay.isGameOver);
        Assert.Equal(1, Gameplay.winner);
        Assert.All(Pieces("Player1piece").Concat(Pieces("Player2piece")), p => Assert.NotEmpty(p.GetComponent<Rigidbody2D>().forces));
        Engine.Frame();
        Animator turn = Play.Get<Animator>("Turn");
        Assert.True(turn.GetBool("isP1sTurn") && turn.GetBool("isP2sTurn"));
        Assert.Equal(-4.5f, Play.Find("ResetButton").transform.position.y);

        // A click on a cell after the round is over pushes the piece there again, giving it a
        // second force.
        Rigidbody2D pushed = PieceAt(1).GetComponent<Rigidbody2D>();
        Play.Cell(1);
        Assert.Equal(2, pushed.forces.Count);
    }

    [Fact]
    public void ResetClearsTheRoundAndCreditsTheWinner()
    {
        Play.Game();
        // Player 1 takes the top row 0, 1, 2 while player 2 plays 3 and 4. The win count rises
        // only when reset is pressed, not when the round ends.
        Play.Cell(0, 3, 1, 4, 2);
        Engine.Frame();
        Assert.Equal(0, ButtonClick.player1WinCount);
        Play.Press("ResetButton");
        Assert.Equal("000000000", Play.Board);
        Assert.Equal(0, Gameplay.player1count + Gameplay.player2count);
        // Player 1 opened this round, so player 2 opens the next one.
        Assert.False(Gameplay.isPlayerOnesTurn);
        Assert.False(Gameplay.isGameOver || Gameplay.player1PickedKing || Gameplay.player2PickedKing);
        Assert.Equal((1, 0), (ButtonClick.player1WinCount, ButtonClick.player2WinCount));
        Engine.Frame();
        Assert.Empty(Pieces("Player1piece"));
        // After a frame the pieces are gone and the reset button has moved down from -4.5 to
        // -14.5.
        Assert.Equal(-14.5f, Play.Find("ResetButton").transform.position.y);
    }

    [Fact]
    public void MatchOfFiveEndsAtFiveWinsWithTheWinnersPiecesCashAndOneAd()
    {
        Play.Start();
        // Clicking the title, then the 5 on the length picker at (-1, 3), sets a match of five
        // rounds before it starts.
        Engine.Click(0, 0);
        Engine.Frame();
        Play.Press("LengthButton");
        Engine.Click(-1, 3);
        Play.Press("StartButton");
        Engine.Frame();
        for (int round = 1; round <= 5; round++)
        {
            // The first mover alternates, with player 1 starting on odd rounds, no more than three
            // piece0 clones are active, and the cash stays 100 during the match.
            Assert.Equal(round % 2 == 1, Gameplay.isPlayerOnesTurn);
            Assert.True(Engine.Active().Count(g => g.name == "piece0(Clone)") <= 3);
            Assert.Equal(100, Play.Save.spaceCash);
            Play.WinRoundForPlayer1();
            Assert.Equal(round, ButtonClick.player1WinCount);
        }
        // Two frames after the fifth win, 60 piece0 clones are active, the winner has been paid 5
        // to reach 105 and the save holds that value, and the interstitial has been shown exactly
        // once in the whole match.
        Engine.Frame();
        Engine.Frame();
        Assert.Equal(60, Engine.Active().Count(g => g.name == "piece0(Clone)"));
        Assert.Equal(105, Play.Save.spaceCash);
        Assert.Contains("<spaceCash>105</spaceCash>", PlayerPrefs.GetString("save"));
        Assert.Equal(1, Play.Log.ToString().Split("Interstitial shown").Length - 1);
        // A click at (5, 5) then leaves the match for StartMenu0.
        Engine.Click(5, 5);
        Assert.Equal("StartMenu0", Play.Scene);
    }

    [Fact]
    public void EveryRowColumnAndDiagonalWinsForItsPlayerAndNoOtherThreeCellsDo()
    {
        // The eight winning lines, written as ascending cell triples so they compare directly with
        // the loop's a < b < c.
        int[][] lines = { new[] { 0, 1, 2 }, new[] { 3, 4, 5 }, new[] { 6, 7, 8 }, new[] { 0, 3, 6 }, new[] { 1, 4, 7 }, new[] { 2, 5, 8 }, new[] { 0, 4, 8 }, new[] { 2, 4, 6 } };
        Play.Game();
        // All 84 triples of cells for both players, 168 cases in total. Two cells are set directly
        // and the third is placed by a click; each side is given two pieces so that the click
        // places a piece instead of picking one.
        for (int a = 0; a < 9; a++)
            for (int b = a + 1; b < 9; b++)
                for (int c = b + 1; c < 9; c++)
                    for (int player = 1; player <= 2; player++)
                    {
                        Gameplay.gameboard = new int[9];
                        Gameplay.gameboard[a] = Gameplay.gameboard[b] = player;
                        Gameplay.player1count = Gameplay.player2count = 2;
                        Gameplay.isPlayerOnesTurn = player == 1;
                        Gameplay.isGameOver = false;
                        Gameplay.winner = 0;
                        Play.Cell(c);
                        // A win must come exactly from a triple that matches a line, such as 2, 4,
                        // 6. Any other triple, such as 0, 1, 3, leaves the game running with no
                        // winner.
                        bool line = lines.Any(l => l.SequenceEqual(new[] { a, b, c }));
                        Assert.True(line == Gameplay.isGameOver, $"{a}{b}{c} for player {player}");
                        Assert.Equal(line ? player : 0, Gameplay.winner);
                    }
    }

    [Fact]
    public void ComputerAnswersPlayer1AtOnceShiftsToWinAndOpensTheNextRound()
    {
        // Against the computer, player 2's answer comes within the same click: after player 1
        // plays 0 the computer takes the centre, and the turn is back with player 1.
        Play.Game(vsComputer: true);
        Play.Cell(0);
        Assert.Equal("100020000", Play.Board);
        Assert.True(Gameplay.isPlayerOnesTurn);
        // Player 1 plays 1 and the computer blocks at 2; player 1 plays 6 and the computer blocks
        // at 3.
        Play.Cell(1, 6);
        Assert.Equal("112220100", Play.Board);

        // Player 1 moves its piece from 6 to 7, then the computer shifts its piece from 2 to 5,
        // completing the middle row 3, 4, 5.
        Play.Cell(6, 7);
        Assert.Equal("110222010", Play.Board);
        Assert.True(Gameplay.isGameOver);
        Assert.Equal(2, Gameplay.winner);

        // After reset the computer opens the next round at the centre at once, its proposed board
        // matches the real one, and player 1 is to move.
        Play.Press("ResetButton");
        Assert.Equal("000020000", Play.Board);
        Assert.Equal(Play.Board, string.Concat(Play.Get<Gameplay>("Gameplay").gameboardProposed));
        Assert.True(Gameplay.isPlayerOnesTurn);
        Assert.Equal(1, ButtonClick.player2WinCount);
    }

    [Fact]
    public void ComputerCompletesItsOwnLineBeforeItBlocksAndBlocksBeforeItTakesTheMiddle()
    {
        // In the first board the computer holds 0 and 1 and takes 2 to win. In the second, player
        // 1 holds 0 and 1 and the computer blocks at 2, leaving the centre empty.
        foreach ((string board, string after) in new[] { ("220110000", "222110000"), ("110000002", "112000002") })
        {
            Play.Game(vsComputer: true);
            // The board is set directly, and one frame runs with the computer to move.
            Gameplay.gameboard = board.Select(c => c - '0').ToArray();
            Gameplay.player1count = Gameplay.player2count = 2;
            Gameplay.isPlayerOnesTurn = false;
            Engine.Frame();
            Assert.Equal(after, Play.Board);
            Assert.Equal(after == "222110000", Gameplay.isGameOver);
        }
    }

    [Fact]
    public void GameScreenLoadsABannerAtTheBottomAndAnInterstitialAndLeavingItDestroysTheBanner()
    {
        Play.Game();
        // The ad messages are read from Play.Log, which captures the console's error output from
        // Play.Start onward.
        Assert.Contains("Banner Banner loaded at Bottom", Play.Log.ToString());
        Assert.Contains("Interstitial loaded", Play.Log.ToString());
        Play.Load("StartMenu0");
        Assert.Contains("Banner Banner at Bottom destroyed", Play.Log.ToString());
    }

    [Fact]
    public void GameUsesTheSavedActivePiecesToTheComputersWinningShiftAndResetLeavesNoneOfThem()
    {
        Play.Start();
        Play.Save.activePlayer1Piece = 4;
        Play.Save.activePlayer2Piece = 5;
        // Passing fresh: false keeps the save changed above, so player 1 uses piece4 and the
        // computer uses piece5. The moves are those of the earlier computer test, ending with the
        // computer's piece on 5.
        Play.Game(vsComputer: true, fresh: false);
        Play.Cell(0, 1, 6, 6, 7);
        Assert.Equal("110222010", Play.Board);
        Assert.Equal(2, Gameplay.winner);
        Assert.Equal("piece4(Clone)", PieceAt(0).name);
        Assert.Equal("piece5(Clone)", PieceAt(5).name);

        Play.Press("ResetButton");
        Engine.Frame();
        // After reset only the computer's opening piece remains, a single piece5 clone.
        Assert.Equal("piece5(Clone)", Engine.Active().Single(g => g.name.EndsWith("(Clone)")).name);
    }
}

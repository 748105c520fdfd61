/*
 * Drives the game's scripts through GameScene and checks what Board writes into the cells and
 * status texts, and what MenuManager asks of the stub engine. Play builds a fresh scene, then sets
 * the static Board.turn before any click, so each game's first side is fixed. Results are read
 * only from the text and colour of the objects the scene hands to the board.
 */
using System.Collections.Generic;
using System.Linq;
using TicTacToe;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// One class, so that tests sharing Board's static state run one at a time.
public class GameTests
{
    // Loads the game scene, sets the side that moves first and clicks the cells in order.
    static GameScene Play(bool xStarts, params int[] clicks)
    {
        var scene = new GameScene();
        // Set after the constructor has already run Start, so it replaces whichever first side
        // Start chose.
        Board.turn = xStarts;
        foreach (int id in clicks)
            scene.board.NextMove(id);
        return scene;
    }

    [Fact]
    public void StartShowsTheFirstSideAndOpensTheNextGame()
    {
        var shown = new HashSet<string>();
        for (int i = 0; i < 100; i++)
        {
            var scene = new GameScene();
            Assert.Equal(Board.turn ? "X" : "O", scene.whoIsMovingNow.text);
            shown.Add(scene.whoIsMovingNow.text);
        }
        // If Start always chose the same side, only one mark would show across the hundred scenes.
        Assert.Equal(new HashSet<string> { "X", "O" }, shown);

        Play(true, 0, 3, 1, 4, 2);
        // X has just won the top row; a new scene must still accept its first click.
        var next = Play(true, 4);
        Assert.Equal("X", next.cells[4].text);
    }

    [Fact]
    public void PlaceMarkFillsAnEmptyCellAndPassesTheTurn()
    {
        var scene = Play(true, 4);
        Assert.Equal("X", scene.cells[4].text);
        Assert.Equal("O", scene.whoIsMovingNow.text);

        // Clicking an occupied cell leaves both the mark and the turn as they were.
        scene.board.NextMove(4);
        Assert.Equal("X", scene.cells[4].text);
        Assert.Equal("O", scene.whoIsMovingNow.text);

        scene.board.NextMove(0);
        Assert.Equal("O", scene.cells[0].text);
        Assert.Equal("X", scene.whoIsMovingNow.text);
    }

    // The starter takes a, b, c of the line; the other side takes o1 and o2.
    [Theory]
    [InlineData(true, 3, 4, 5, 0, 1)]
    [InlineData(false, 1, 4, 7, 0, 2)]
    [InlineData(true, 0, 4, 8, 1, 2)]
    [InlineData(false, 2, 4, 6, 0, 1)]
    public void WinTurnsTheLineRedAndEndsTheGame(bool xStarts, int a, int b, int c, int o1, int o2)
    {
        // First row: X takes 3, O takes 0, X 4, O 1, X 5, finishing the middle row before O can
        // finish the top.
        var scene = Play(xStarts, a, o1, b, o2, c);
        string winner = xStarts ? "X" : "O";
        int[] line = { a, b, c };
        for (int i = 0; i < 9; i++)
            Assert.Equal(line.Contains(i), scene.cells[i].color.Equals(Color.red));
        Assert.Equal("WON", scene.whosTurn.text);
        Assert.Equal(winner, scene.whoIsMovingNow.text);

        int empty = Enumerable.Range(0, 9).First(i => scene.cells[i].text == "");
        scene.board.NextMove(empty);
        Assert.Equal("", scene.cells[empty].text);
        Assert.Equal(winner, scene.whoIsMovingNow.text);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void NineMarksWithNoLineAreADraw(bool xStarts)
    {
        // With X first, X holds 4, 1, 2, 3, 8 and O holds 0, 7, 6, 5, so each of the eight lines
        // holds both marks.
        var scene = Play(xStarts, 4, 0, 1, 7, 2, 6, 3, 5, 8);
        Assert.Equal("DRAW", scene.whosTurn.text);
        Assert.Equal("X/O", scene.whoIsMovingNow.text);
    }

    [Fact]
    public void NinthMarkThatCompletesALineIsAWin()
    {
        // X's ninth mark at 8 completes 2, 5, 8, so a full board with a line must count as a win,
        // not a draw.
        var scene = Play(true, 0, 1, 2, 3, 5, 4, 7, 6, 8);
        Assert.Equal("WON", scene.whosTurn.text);
        Assert.Equal("X", scene.whoIsMovingNow.text);
    }

    [Fact]
    public void ChangeSceneAsksForTheScene()
    {
        new MenuManager().ChangeScene("Game");
        Assert.Equal("Game", SceneManager.requestedScene);
    }

    [Fact]
    public void QuitAsksTheApplicationToQuit()
    {
        new MenuManager().Quit();
        Assert.True(Application.quitRequested);
    }
}

// Plays the Unity player's part: loads the game scene, calls Board.Start and turns each typed line into a button's click.
using System;
using System.Reflection;
using TicTacToe;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;

var menu = new MenuManager();
GameScene scene = null;
menu.ChangeScene("Game");
string line = "";
do
{
    if (int.TryParse(line, out int id) && id >= 0 && id <= 8)
        scene.board.NextMove(id);
    else if (line == "restart")
        menu.ChangeScene("Game");
    else if (line == "quit")
        menu.Quit();
    if (SceneManager.requestedScene == "Game")
    {
        scene = new GameScene();
        SceneManager.requestedScene = null;
    }
    for (int row = 0; row < 9; row += 3)
        Console.WriteLine(string.Join(" ", Array.ConvertAll(scene.cells[row..(row + 3)], Show)));
    Console.WriteLine($"whosTurn: {scene.whosTurn.text}  whoIsMovingNow: {scene.whoIsMovingNow.text}");
}
while (!Application.quitRequested && (line = Console.ReadLine()) != null);

// A red cell stands in brackets, an empty one is a dot.
static string Show(TMP_Text cell)
{
    string mark = cell.text == "" ? "." : cell.text;
    return cell.color.Equals(Color.red) ? $"[{mark}]" : $" {mark} ";
}

/// <summary>
/// The game scene as Unity loads it: nine empty cells (0-2 top row, 3-5 middle, 6-8 bottom), the two
/// status texts and a Board joined to them, started as Unity starts it.
/// </summary>
public class GameScene
{
    public readonly TextMeshProUGUI[] cells = new TextMeshProUGUI[9];
    public readonly TextMeshProUGUI whoIsMovingNow = new TextMeshProUGUI();
    public readonly TextMeshProUGUI whosTurn = new TextMeshProUGUI();
    public readonly Board board = new Board();

    public GameScene()
    {
        for (int i = 0; i < 9; i++)
            cells[i] = new TextMeshProUGUI();
        board.charsInButtons = cells;
        board.whoIsMovingNow = whoIsMovingNow;
        board.whosTurn = whosTurn;
        typeof(Board).GetMethod("Start", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(board, null);
    }
}

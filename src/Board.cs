/*
 * Runs a two-player tic-tac-toe match on nine text cells. Start picks a random first player, and
 * each cell's click passes that cell's index to NextMove. NextMove writes the current mark into an
 * empty cell, then calls Check to see whether that mark completed a line. A completed line or a
 * ninth filled cell ends the match; otherwise the turn flips. The static turn and isItEnd fields
 * gate every move, so clicks on taken cells or after the end change nothing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

namespace TicTacToe
{
    public class Board : MonoBehaviour
    {
        /// <summary>
        /// Cell labels indexed 0 to 8: Check treats i, i+1, i+2 as a row and j, j+3, j+6 as a
        /// column, so the array order must match the on-screen grid.
        /// </summary>
        public TMP_Text[] charsInButtons;
        public TextMeshProUGUI whoIsMovingNow;
        public TextMeshProUGUI whosTurn;
        private static bool isItEnd = false;
        /// <summary>
        /// Counts accepted marks; reaching 9 with no completed line means the grid is full, which
        /// is reported as a draw.
        /// </summary>
        public int howManyClicked;
        public static int rnd;
       public static  bool turn;//true-X false -O
        void Start()
        {
            // The integer overload of Random.Range excludes its upper bound, so rnd is 1 or 2 and
            // 2 means X starts.
            rnd = Random.Range(1, 3);
            if (rnd==2)
            {
                turn = true;
                whoIsMovingNow.text = "X";
            }
            else
            {
                turn = false;
                whoIsMovingNow.text = "O";
            }
            // Being static, isItEnd outlives this component, so it is cleared here for a fresh
            // board.
            isItEnd = false;
        }
        /// <summary>
        /// Tests rows, then columns, then both diagonals. On the first line whose three cells all
        /// read X or all read O, it colours them red and returns true. Empty cells never match.
        /// </summary>
        private bool Check()
        {
            // i takes the values 0, 3 and 6, the first cell of each row.
            for (int i = 0; i < 9; i+=3)
            {
                if ((charsInButtons[i].text=="X" && charsInButtons[i+1].text == "X" && charsInButtons[i+2].text == "X") || (charsInButtons[i].text == "O" && charsInButtons[i + 1].text == "O" && charsInButtons[i + 2].text == "O"))
                { 
                    charsInButtons[i].color = Color.red;
                    charsInButtons[i+1].color = Color.red;
                    charsInButtons[i+2].color = Color.red;
                        return true; 
                }
            }

            // j is the top cell of each column, and j+3 and j+6 are the cells beneath it.
            for (int j = 0; j < 3; j++)
            {
                if ((charsInButtons[j].text == "X" && charsInButtons[j + 3].text == "X" && charsInButtons[j + 6].text== "X") || (charsInButtons[j].text == "O" && charsInButtons[j + 3].text == "O" && charsInButtons[j + 6].text == "O"))
                {
                    charsInButtons[j].color = Color.red;
                    charsInButtons[j+3].color= Color.red;
                    charsInButtons[j+6].color = Color.red;
                    return true;
                }
            }
            if ((charsInButtons[0].text == "X" && charsInButtons[4].text == "X" && charsInButtons[8].text== "X") || (charsInButtons[0].text=="O" && charsInButtons[4].text=="O" && charsInButtons[8].text=="O"))
            {
                charsInButtons[0].color = Color.red;
                charsInButtons[4].color = Color.red;
                charsInButtons[8].color = Color.red;
                return true;
            }
            if ((charsInButtons[2].text == "X" && charsInButtons[4].text == "X" && charsInButtons[6].text== "X") || (charsInButtons[2].text == "O" && charsInButtons[4].text == "O" && charsInButtons[6].text == "O"))
            {
                charsInButtons[2].color = Color.red;
                charsInButtons[4].color = Color.red;
                charsInButtons[6].color = Color.red;
                return true;
            }
            return false;
        }
        /// <summary>
        /// The X branch runs only when turn is true. A click on a taken cell falls to the O branch,
        /// whose own test then fails, so each click places at most one mark.
        /// </summary>
        public void NextMove(int id)
        {

            if (turn == true && charsInButtons[id].text == "" && isItEnd==false)
            {
                howManyClicked++;
                charsInButtons[id].text = "X";
                // The win test comes before the draw test, so a line completed on the ninth move
                // counts as a win.
                if (Check()==true)
                {
                    whosTurn.text = "WON";
                    // The label switches from the next player to the winner's mark.
                    whoIsMovingNow.text = "X";
                    isItEnd = true;
                }
                else
                {
                    if ( howManyClicked==9)  //checking if its draw
                    {
                        whosTurn.text = "DRAW";
                        whoIsMovingNow.text = "X/O";
                        isItEnd = true;
                    }
                    else
                    {
                        whoIsMovingNow.text = "O";
                        // The turn flips only when the game continues.
                        turn = false;

                    }
                }
            }
            else
            {
                if (turn == false && charsInButtons[id].text == "" && isItEnd == false)
                {
                    howManyClicked++;
                    charsInButtons[id].text = "O";
                    if (Check()==true)
                    {
                        whosTurn.text = "WON";
                        whoIsMovingNow.text = "O";
                        isItEnd = true;
                    }
                    else
                    {
                        if (howManyClicked == 9)  //checking if its draw
                        {
                            whosTurn.text = "DRAW";
                            whoIsMovingNow.text = "X/O";
                            whoIsMovingNow.fontSize = 150f;
                            isItEnd = true;
                        }
                        else
                        {
                            whoIsMovingNow.text = "X";
                            turn = true;
                        }
                    }
                }
            }
        }
    }
}

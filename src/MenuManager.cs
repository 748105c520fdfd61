/*
 * Loads a scene by its name, or quits the application, through two independent public methods.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

namespace TicTacToe
{
    public class MenuManager : MonoBehaviour
    {
        public void ChangeScene(string sceneName)
        {
            SceneManager.LoadScene(sceneName);
        }
        public void Quit()
        {
            Application.Quit();
        }
    }
}

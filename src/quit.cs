/*
 * Button handler that closes the application when QuitGame is invoked.
 */
using UnityEngine;

public class quit : MonoBehaviour
{
    public void QuitGame()
    {
        Application.Quit();
    }
}

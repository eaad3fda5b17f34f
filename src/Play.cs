/*
 * Button handler that loads scene 1 when play is invoked.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Play : MonoBehaviour
{

    //loads scene 1
    public void play()
    {
        SceneManager.LoadScene(1);
    }
}

/*
 * Every three seconds, loads scene 3 if either door is at height 8.22 or above while the monster
 * is at height exactly 1; otherwise the monster is sent back to cam1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class JumpScare : MonoBehaviour
{
    public Transform konster;
    public Transform cam1;
    public Transform d1;
    public Transform d2;

    // Start is called before the first frame update
    void Start()
    {
        InvokeRepeating("Screamer", 3f, 3f);
    }

    void Screamer()
    {
        // && binds tighter than ||, so each door is paired with the same monster-height test.
        if (d1.position.y >= 8.22 && konster.position.y == 1 || d2.position.y >= 8.22 && konster.position.y == 1)
        {
            SceneManager.LoadScene(3);
        }
        else
        {
            konster.position = cam1.position;
        }
    }
}

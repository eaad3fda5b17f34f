/*
 * Every two seconds, moves the monster through the six camera anchors, then to both door
 * positions, then back to cam1, giving a nine-tick cycle of 18 seconds.
 */
using UnityEngine;
using TMPro;
using static UnityEngine.GraphicsBuffer;
using UnityEngine.SceneManagement;

public class monster : MonoBehaviour
{
    public Transform cam1, cam2, cam3, cam4, cam5, cam6;
    public Transform konster;
    public Transform d1;

    public Transform d2;

    /// <summary>
    /// Step counter that runs from 1 to 9; JumpScare can also move the monster without resetting
    /// this counter.
    /// </summary>
    int i = 0;

    // Start is called before the first frame update
    void Start()
    {
        InvokeRepeating("Spawn", 2f, 2f);
    }

    void Spawn()
    {
        i++;
        if (i == 1)
        {
            konster.position = cam1.position;
        }
        if (i == 2)
        {
            konster.position = cam2.position;
        }
        if (i == 3)
        {
            konster.position = cam3.position;
        }
        if (i == 4)
        {
            konster.position = cam4.position;
        }
        if (i == 5)
        {
            konster.position = cam5.position;
        }
        if (i == 6)
        {
            konster.position = cam6.position;
        }
        if (i == 7)
        {
            konster.position = d1.position;
        }
        if (i == 8)
        {
            konster.position = d2.position;
        }
        // Tick 9 places the monster at cam1 and resets the counter, so tick 1 sets cam1 again and
        // the monster stays there for four seconds.
        if (i == 9)
        {
            konster.position = cam1.position;
            i = 0;
        }
    }
}

/*
 * Counts half-minute ticks on a text display and changes scenes at the fifth tick, 150 seconds
 * after Start.
 */
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
public class Am : MonoBehaviour
{
    public TextMeshPro t;
    int i = 0;

    // Start is called before the first frame update
    void Start()
    {
        // Ticks start 30 seconds in and repeat every 30 seconds; the string must match the method
        // name.
        InvokeRepeating("am", 30f, 30f);
    }

    void am()
    {
        i++;
        if (i == 0)
        {
            t.text = "Am: " + i;
        }
        if (i == 1)
        {
            t.text = "Am: " + i;
        }
        if (i == 2)
        {
            t.text = "Am: " + i;
        }
        if (i == 3)
        {
            t.text = "Am: " + i;
        }
        if (i == 4)
        {
            t.text = "Am: " + i;

        }
        // At the fifth tick the counter is reset to zero before scene 0 loads.
        if (i == 5)
        {
            t.text = "Am: " + i;
            SceneManager.LoadScene(2);
            i = 0;
            SceneManager.LoadScene(0);
        }
    }
}

/*
 * Moves its object between two fixed positions: R raises it to height 8.22, and Y lowers it and
 * plays the attached sound.
 */
using UnityEngine;

public class Door : MonoBehaviour
{
    public GameObject door_prefab;
    public AudioSource au;
    void Start()
    {
        // Replaces any AudioSource assigned in the inspector with this object's own AudioSource.
        au = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {

        if (Input.GetKeyDown(KeyCode.R))
        {
            transform.position = new Vector3(0, 8.22f, -1);
        }
        if (Input.GetKeyDown(KeyCode.Y))
        {
            transform.position = new Vector3(3.05f, 1.2f, -1);
            au.Play();
        }

    }
}

/*
 * Moves a second door between two fixed positions: E raises it to height 8.22, and T lowers it and
 * plays its sound.
 */
using UnityEngine;

public class DoorsCloseandOpen : MonoBehaviour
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

        if (Input.GetKeyDown(KeyCode.E))
        {
            transform.position = new Vector3(0, 8.22f, -1);
        }
        if (Input.GetKeyDown(KeyCode.T))
        {
            transform.position = new Vector3(-3.19f, 1.24f, -1);
            au.Play();
        }

    }
}

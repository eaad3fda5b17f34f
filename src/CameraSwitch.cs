/*
 * Moves one camera among six anchor transforms, advancing an index on each Q press and re-applying
 * the current anchor every frame.
 */
using UnityEngine;

public class CameraSwitch : MonoBehaviour
{
    public Transform cam1;
    public Transform cam2;
    public Transform cam3;
    public Transform cam4;
    public Transform cam5;
    public Transform cam6;


    public Transform camera;

    int i = 0;

    // Update is called once per frame
    void Update()
    {
        // The cam1 position set here is overwritten in the same frame by the index checks below.
        if (Input.GetKeyDown(KeyCode.Q))
        {
            camera.position = cam1.position;
            i++;
        }
        // These checks run every frame, so the camera stays pinned to its current anchor.
        if (i == 1)
        {
            camera.position = cam2.position;
        }
        if (i == 2)
        {
            camera.position = cam3.position;
        }
        if (i == 3)
        {
            camera.position = cam4.position;
        }
        if (i == 4)
        {
            camera.position = cam5.position;
        }
        if (i == 5)
        {
            camera.position = cam6.position;
            i = 0;
        }
        if (i == 0)
        {
            camera.position = cam1.position;
        }

    }
}

/*
 * Moves the object sideways using the Horizontal input axis at speed units per second, sets the
 * animator's stop flag and flips the sprite toward the direction of travel.
 */
using UnityEngine;

public class Movement : MonoBehaviour
{
    public int speed = 5;
    public Animator anim;
    SpriteRenderer spr;
    Vector3 v;

    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
        spr = GetComponent<SpriteRenderer>();

    }

    // Update is called once per frame
    void Update()
    {

        v.x = Input.GetAxis("Horizontal");


        transform.position += new Vector3(v.x, 0, 0) * speed * Time.deltaTime;

        if (v.x != 0)
        {
            anim.SetBool("stop", false);

        }
        else
        {
            // Zero input marks the character as stopped.
            anim.SetBool("stop", true);

        }

        // Zero input falls into the else branch, so an idle sprite stays flipped.
        if (Input.GetAxis("Horizontal") > 0)
        {
            spr.flipX = false;

        }
        else
        {
            spr.flipX = true;
        }
    }
}

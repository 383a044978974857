/*
 * Moves the hero with horizontal input and pushes it upward when Space is pressed while it is
 * grounded, tracking grounding through contacts with "floor"-tagged objects. Update latches the
 * key press so one made between physics steps is not lost, and FixedUpdate consumes it.
 */
using UnityEngine;

public class Movement : MonoBehaviour
{

    private Rigidbody2D rb;

    public float speed;
    public float jumpSpeed;

    private Animator anim;

    private bool inAir;
    private bool jumpKey;

    public DistanceCal distance;



    // Use this for initialization
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        anim = GetComponent<Animator>();
    }

    void Update() => jumpKey |= Input.GetKeyDown(KeyCode.Space);

    void FixedUpdate()
    {
        float jump;
        if (jumpKey && !inAir)
        {
            jump = jumpSpeed;
        }
        else
        {
            jump = 0;
        }
        jumpKey = false;
        float move = Input.GetAxisRaw("Horizontal");

        anim.SetFloat("run", move); //сетим в клипг для перехода скрипт значения клипа

        // The vertical force multiplies jump by jumpSpeed again: with jumpSpeed 10 and a 0.02
        // step, 10 × 10 × 0.02 = 2.
        rb.AddForce(new Vector2(move * speed * Time.deltaTime, jump * jumpSpeed * Time.deltaTime));
        anim.SetBool("jump", inAir);
    }

    void OnCollisionEnter2D(Collision2D coll)
    {
        if (coll.gameObject.tag == "floor")
        {
            inAir = false;
        }

    }
    void OnCollisionExit2D(Collision2D coll)
    {
        if (coll.gameObject.tag == "floor")
        {
            inAir = true;
        }

    }
}

using UnityEngine;

public class Movement : MonoBehaviour
{

    private Rigidbody2D rb;

    public float speed;
    public float jumpSpeed;

    private Animator anim;

    private bool inAir;

    public DistanceCal distance;



    // Use this for initialization
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        anim = GetComponent<Animator>();
    }

    void FixedUpdate()
    {
        float jump;
        if (Input.GetKeyDown(KeyCode.Space) && !inAir)
        {
            jump = jumpSpeed;
        }
        else
        {
            jump = 0;
        }
        float move = Input.GetAxisRaw("Horizontal");

        anim.SetFloat("run", move); //сетим в клипг для перехода скрипт значения клипа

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

/*
 * Moves a 2D rigidbody with A and D, and jumps with W only when a downward raycast finds ground
 * and the cooldown has run out. Grounded state and horizontal speed are fed to the animator. Other
 * scripts change the two public score counters, which are copied to UI text each physics step.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class playercontroller : MonoBehaviour
{
   
 public   int D_score = 0;
    public int K_score = 0;
 public   Text D_scoreText;
    public Text K_scoreText;

    // Start is called before the first frame update
    void Start()
    {
    }

    // FixedUpdate is called once per physics step
    void FixedUpdate()
    {
        D_scoreText.text = D_score.ToString(); 
        K_scoreText.text = K_score.ToString(); 

        // In FixedUpdate, deltaTime is the fixed step, so the cooldown counts down in seconds.
        jumpCoolDown -= Time.deltaTime;

        //input 
        if (Input.GetKey(KeyCode.D))
        {
            GetComponent<Rigidbody2D>().AddForce(Vector2.right * speed);
        }
        else if (Input.GetKey(KeyCode.A))
        {
            GetComponent<Rigidbody2D>().AddForce(Vector2.left * speed);
        }

        BoxCollider2D bx = GetComponent<BoxCollider2D>();
        // The ray reaches just past the collider bottom: size.y 1 at scale 2 gives 1/2*2+0.1 =
        // 1.1, and the mask 1 << 3 hits only layer 3.
        bool grounded = Physics2D.Raycast(transform.position, Vector2.down,
           bx.size.y / 2f * transform.localScale.y + 0.1f, 1 << 3);

        if (Input.GetKey(KeyCode.W) && grounded && jumpCoolDown <= 0f)
        {
            GetComponent<Rigidbody2D>().AddForce(Vector2.up * jumpForce);
            jumpCoolDown = 0.3f;
            FindObjectOfType<AudioManager>().playDoJump();
        }

        Animator anim = GetComponent<Animator>();
        anim.SetBool("grounded", grounded);

        Rigidbody2D rb = GetComponent<Rigidbody2D>();
        anim.SetFloat("speed", Mathf.Abs(rb.velocity.x));

        SpriteRenderer spriteR = GetComponent<SpriteRenderer>();
        if(rb.velocity.x > 0f)
        {
            spriteR.flipX = true;
        }
        else if(rb.velocity.x <0 )
        {
            spriteR.flipX = false;
        }
    }
    float jumpCoolDown = 0f;
    public int speed = 6;
    public int jumpForce = 175;
    public List<UnityEngine.UI.Image> healthImages;
}

/*
 * Red shield piece driven by Red2's OnClick state: 1 aims, 2 launches, -1 halts. While aiming it
 * is made nearly immovable and tracks RedShielderdirection2's marker; at 2 it gets mass 1 and
 * slides toward the marker, unless it holds the ball, in which case it stops and OnClick becomes
 * -1. Holding the ball, it can kick on request through shootBall or on its own after a wait.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RedShielder2 : MonoBehaviour
{
    public static RedShielder2 instance;
    public float MoveX;
    public float MoveY;

    public Transform Self;
    public Transform Spawn;
    public GameObject stick;
    public bool Ball;
    public Animator anim;
    public GameObject footBall;
    public Transform BallSpawn;
    public bool shootBall;
    public Rigidbody2D r;
    public float angle;
    private int i;
    void Awake()
    {
        instance = this;
    }
    private void Start()
    {
        r = GetComponent<Rigidbody2D>();
        anim = GetComponent<Animator>();
    }
    IEnumerator Shoot()
    {
        yield return new WaitForSeconds(5f);
        // Update starts one Shoot per frame while the ball is held, and i counts those frames, so
        // the first pending check that finds more than 570 kicks; at 60 fps that is about 9.5 s
        // after pickup.
        if (Ball == true && i > 570)
        {
            footBall.transform.position = BallSpawn.position;        
            Ball = false;
            shootBall = false;
            anim.SetBool("Ball", false);
            football.instance.collisionX = MoveX;
            football.instance.collisionY = MoveY;
            // The automatic kick aims with football's own MoveX/MoveY, times 10, while
            // collisionX/Y receive this piece's aim offset.
            Vector2 v = new Vector2(-football.instance.MoveX, -football.instance.MoveY);
            this.GetComponent<AudioSource>().Play();
            football.instance.r.GetComponent<Rigidbody2D>().velocity = v * 10f;
            i = 0;
        }
 
    }
    void Update()
    {
        if (Ball == true)
        {
            anim.SetBool("Ball", true);
            anim.SetBool("Choose", false);
            StartCoroutine(Shoot());
            i++;

        }
        if (Red2.instance.OnClick == 2)
        {
            // Back to normal mass for the launch.
            r.mass = 1f;
            if (Ball == false)
            {
                Vector2 v = new Vector2(-MoveX, -MoveY);
                this.GetComponent<Rigidbody2D>().velocity = v * 12f;
                anim.SetBool("Choose", false);
            }
            if (Ball == true)
            {
                // Holding the ball blocks the slide: the state drops to -1 and the piece is held
                // still.
                Red2.instance.OnClick = -1;
                Vector2 v = new Vector2(0f, 0f);
                this.GetComponent<Rigidbody2D>().velocity = v * 12f;
            }


            if (shootBall == true)
            {
                footBall.transform.position = BallSpawn.position;
                Ball = false;
                shootBall = false;
                anim.SetBool("Ball", false);
                football.instance.collisionX = MoveX;
                football.instance.collisionY = MoveY;
                Vector2 v = new Vector2(-MoveX, -MoveY);
                football.instance.r.GetComponent<Rigidbody2D>().velocity = v * 10f;
                this.GetComponent<AudioSource>().Play();
                i = 0;
                
            }
        }
        if (Red2.instance.OnClick == -1)
        {
            Vector2 v = new Vector2(0f, 0f);
            this.GetComponent<Rigidbody2D>().velocity = v * 12f;
        }
        if (Red2.instance.OnClick == 1)
        {
            // Nearly immovable while aiming, so other pieces cannot shove it off its spot.
            r.mass = 99999999f;
            anim.SetBool("Choose", true);
            angle = Quaternion.Angle(this.transform.rotation, RedShielderdirection2.instance.Direction.rotation);
            MoveX = this.transform.position.x - RedShielderdirection2.instance.Direction.position.x;
            MoveY = this.transform.position.y - RedShielderdirection2.instance.Direction.position.y;
        }
    }
}

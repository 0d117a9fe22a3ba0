/*
 * Moves the first blue shielder by Blue1's OnClick phase and handles holding and kicking the ball.
 * In phase 1 it is made nearly immovable and records the angle and offset to the direction marker.
 * In phase 2 it dashes at the marker, or stops and kicks if holding the ball, and in phase -1 it
 * stands still.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BlueShielder1 : MonoBehaviour
{
    public float MoveX;
    public float MoveY;
    public Transform Self;//自身

    public static BlueShielder1 instance;
    public Transform Spawn;//直线的始端
    public GameObject stick;//直线 用直线定义方向
    public bool Ball;
    public Animator anim;
    public GameObject footBall;
    public Transform BallSpawn;
    public bool shootBall;
    public Rigidbody2D r;
    public  float angle;
    /// <summary>
    /// Counts frames while the ball is held; Shoot needs more than 570 to auto-kick, and every kick
    /// resets it to 0.
    /// </summary>
    int i = 0;
    void Awake()
    {
        instance = this;
    }
    // Start is called before the first frame update
    void Start()
    {
        
        r = GetComponent<Rigidbody2D>();
        anim = GetComponent<Animator>();


    }
  
    /// <summary>
    /// A new copy starts every frame Ball is true, so many wait at once. Each checks after 5
    /// seconds and kicks only if the ball is still held and i passed 570, about 9.5 seconds of
    /// holding at 60 frames per second. The direction comes from football's MoveX/MoveY.
    /// </summary>
    IEnumerator Shoot() {
        yield return new WaitForSeconds(5);
        if (Ball==true && i>570)
        {


            footBall.transform.position = BallSpawn.position;
            Ball = false;
            shootBall = false;
            anim.SetBool("Ball", false);
      
            football.instance.collisionX = MoveX;
            football.instance.collisionY = MoveY;
            Vector2 force = new Vector2(-football.instance.MoveX, -football.instance.MoveY);
            football.instance.r.GetComponent<Rigidbody2D>().velocity = force * 10;
            GetComponent<AudioSource>().Play();
            i = 0;

        }
    }
    // Update is called once per frame
    void Update()
    {
        if(Ball == true)
        {
            anim.SetBool("Ball", true);
            anim.SetBool("Choose", false);
            StartCoroutine(Shoot());
            i++;

        }
        if (Blue1.instance.OnClick ==2)
        {
            r.mass = 1;
            if (Ball == false) {
               
                // MoveX/MoveY are self minus marker, so negating them points at the marker; a
                // marker 1 unit to the right gives velocity (12, 0).
                Vector2 force = new Vector2(-MoveX, -MoveY);
                GetComponent<Rigidbody2D>().velocity = force * 12;
                anim.SetBool("Choose", false);

            }
            if (Ball == true)
            {
            
                // Holding the ball cancels the dash and returns Blue1 to idle; the shootBall check
                // below still runs this frame.
                Blue1.instance.OnClick = -1;
                Vector2 force = new Vector2(0, 0);
                GetComponent<Rigidbody2D>().velocity = force * 12;
            }
            if (shootBall == true)
            {
                footBall.transform.position = BallSpawn.position;
                Ball = false;
                shootBall = false;
                anim.SetBool("Ball", false);


                football.instance.collisionX = MoveX;
                football.instance.collisionY = MoveY;
                Vector2 force = new Vector2(-MoveX, -MoveY);
                football.instance.r.GetComponent<Rigidbody2D>().velocity = force * 10;
                GetComponent<AudioSource>().Play();
                i = 0;
            }
          

          

           
          
        }
        if (Blue1.instance.OnClick == -1)
        {
            Vector2 force = new Vector2(0, 0);
            GetComponent<Rigidbody2D>().velocity = force * 12;

        }

        if (Blue1.instance.OnClick == 1)
        {
            r.mass = 10000000;
            anim.SetBool("Choose", true);
            angle = Quaternion.Angle(transform.rotation, BlueSheilderdirection1.instance.Direction.rotation);
            MoveX = transform.position.x - BlueSheilderdirection1.instance.Direction.position.x;
            MoveY = transform.position.y - BlueSheilderdirection1.instance.Direction.position.y;

         
        }
    }
}

/*
 * Moves the red shielder through the shared click-to-aim, click-to-launch cycle. It launches at 12
 * times the aim offset. Unlike the king and rider, its i stays 2 after launch, and Stop sets i to
 * -1 only when the move ends after moveTime. The shielder has no blood. Falling into the river
 * removes it and may end red's turn at once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using UnityEngine.UI;
public class RedShielder : MonoBehaviour
{
    private float MoveX;
    private float MoveY;
    public Transform Self;
    public static RedShielder instance;
    public Transform Spawn;
    public GameObject stick;
    public bool move;
    public bool Sodliermove;
    public float angle;
    public Animator anim;
    public float moveTime = 0.58f;

    private void Awake()
    {
        instance = this;
    }
    void Start()
    {
        Sodliermove = true;

        this.i = 0;
        move = false;
        anim = GetComponent<Animator>();
        // The choose animation starts on; Update turns it off once i becomes -1.
        anim.SetBool("choose", true);
    }
    IEnumerator Stop()
    {
        yield return new WaitForSeconds(moveTime);
        Vector2 target = new Vector2(0, 0);
        GetComponent<Rigidbody2D>().velocity = target;
        // The -1 state begins only here, so presses during the move leave i at 2.
        i = -1;
        anim.SetBool("choose", false);
    }
    public int i = 0;
    void OnMouseDown()
    {
        if (game.instance.red)
        {
            // A press from -1 rearms aiming, and a press from 1 arms the launch.
            if (i == -1)
            {
                i++;
            }
            if (i == 1  )
            {
                i++;
            }
        }
    }
    private void OnMouseUp()
    {
        // Only on red's turn, with Redround left, and before this piece has moved this turn.
        if (game.instance.red && game.instance.Redround > 0 && Sodliermove)
        {



            if (i == 0 && !game.instance.Choose)
            {
                anim.SetBool("choose", true);
                move = false;
                Instantiate(stick, Spawn.position, Spawn.rotation);
                i++;
                game.instance.Choose = true;
            }
            if (i == 2 )
            {
                GetComponent<AudioSource>().Play();
                
                Vector2 target = new Vector2(-MoveX, -MoveY);
                // Velocity is the negated offset times 12. For example, an offset of (1, 1) gives
                // (-12, -12).
                GetComponent<Rigidbody2D>().velocity = target * 12; ;
                // The marker's i sign picks a turn of +angle or -angle.
                if (RedShielderdirection.instance.i > 0)
                {
                    this.transform.Rotate(0, 0, angle);

                }
                if (RedShielderdirection.instance.i < 0)
                {
                    this.transform.Rotate(0, 0, -angle);

                }
                

                move = true;
                StartCoroutine(Stop());
                StartCoroutine(Next());
                game.instance.Redround--;
                Sodliermove = false;
                game.instance.Choose = false;
            }
        }


    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "wall" || collision.gameObject.tag == "BlueShield")
        {
            Vector2 target = new Vector2(0, 0);
            GetComponent<Rigidbody2D>().velocity = target;

        }
        // The river destroys the shielder and lowers RedCount. Red's turn then ends if no Redround
        // is left, or if one remains with a single red piece counted.
        if (collision.gameObject.tag == "river")
        {
            Instantiate(game.instance.explosion, transform.position, transform.rotation);
            Destroy(this.gameObject);
            game.instance.RedCount--;
            if (game.instance.Redround == 0 || (game.instance.Redround == 1 && game.instance.RedCount == 1))
            {
                game.instance.red = false;
                game.instance.blue = true;
                game.instance.RedEnd = true;
                game.instance.BlueEnd = false;
            }
        }
    }
    IEnumerator Next()
    {
        yield return new WaitForSeconds(0.6f);
        // After 0.6 seconds, the same hand-over test as the other red pieces may pass the turn to
        // blue.
        if (game.instance.Redround == 0 || (game.instance.Redround == 2 && game.instance.RedCount == 1)
                   || ((game.instance.Redround == 1 && game.instance.RedCount == 2 && RedAssasion.instance.Sodliermove)
               || (game.instance.Redround == 1 && game.instance.RedCount == 1 && RedAssasion.instance.Sodliermove)))
        {
            game.instance.red = false;
            game.instance.blue = true;
            game.instance.RedEnd = true;
            game.instance.BlueEnd = false;
        }
    }
    // Update is called once per frame
    void Update()
    {
        // Keeps the choose animation off for as long as i is -1.
        if (i == -1)
        {
            anim.SetBool("choose", false);
        }
        // While RedEnd holds, the shielder can move again and Redround is reset to 3.
        if (game.instance.RedEnd)
        {
            Sodliermove = true;
            game.instance.Redround = 3;

            
        }
        if (game.instance.red)
        {
            // Keeps the shielder inside the board bounds; z is -1 on red's turn and 0 otherwise.
            this.transform.position = new Vector3(Mathf.Clamp(this.transform.position.x, -game.instance.MoveX, game.instance.MoveX), Mathf.Clamp(this.transform.position.y, (game.instance.MoveY - (18.4f)), game.instance.MoveY), -1);
        }
        else
        {
            this.transform.position = new Vector3(Mathf.Clamp(this.transform.position.x, -game.instance.MoveX, game.instance.MoveX), Mathf.Clamp(this.transform.position.y, (game.instance.MoveY - (18.4f)), game.instance.MoveY), 0);
        }
        // Angle and offset refresh only while i is 1.
        if (i == 1)
        {
            angle = Quaternion.Angle(transform.rotation, RedShielderdirection.instance.Direction.rotation);
            MoveX = transform.position.x - RedShielderdirection.instance.Direction.position.x;
            MoveY = transform.position.y - RedShielderdirection.instance.Direction.position.y;


        }
    }
}

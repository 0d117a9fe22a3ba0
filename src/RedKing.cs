/*
 * Moves the red king through a click-to-aim, click-to-launch cycle on red's turn. A release with i
 * at 0 spawns the stick aim object and sets game.instance.Choose, which other pieces check before
 * starting to aim. While i is 1, Update records the angle and the offset to RedKingdirection's
 * Direction. A press raises i to 2, and the next release launches the king along the negated
 * offset, spends a Redround and sets i to -1. Stop halts the king after moveTime, and Next may
 * pass the turn to blue.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using UnityEngine.UI;
public class RedKing : MonoBehaviour
{
    private float MoveX;
    private float MoveY;
    public Transform Self;
    public static RedKing instance;
    public Transform Spawn;
    public GameObject stick;
    public bool move;
    public bool Sodliermove;

    public int blood;
    public Animator anim;
    public GameObject heart;
    public GameObject heart1;
    public bool ishurted;
    public bool ClickGround;
    private void Awake()
    {
        instance = this;
    }

    void Start()
    {
        ClickGround = false;
        this.blood = 3;
        Sodliermove = true;

        this.i = 0;
        move = false;
        anim = GetComponent<Animator>();
    }
    private float moveTime = 0.5f;
    IEnumerator Stop()
    {
        yield return new WaitForSeconds(moveTime);
        Vector2 target = new Vector2(0, 0);
        GetComponent<Rigidbody2D>().velocity = target;
    }
    public float angle=0;
    public int i = 0;
    void OnMouseDown()
    {
        if (game.instance.red)
        {
            // A press from -1 (after a launch) returns i to 0, so the next release aims again. A
            // press from 1 moves i to 2, which the release treats as a launch. Because -1 becomes
            // 0, not 1, the two checks never both fire in one press.
            if (i == -1)
            {
                i++;
            }
            if (i == 1)
            {
                i++;
            }
        }
    }
    private void OnMouseUp()
    {
        // A release acts only on red's turn, with a Redround left, and while this piece has not
        // yet moved this turn.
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
            if (i == 2)
            {
                GetComponent<AudioSource>().Play();
                anim.SetBool("choose", false);
                Vector2 target = new Vector2(-MoveX, -MoveY);
                GetComponent<Rigidbody2D>().velocity = target * 10; ;
                // The sign of the marker's i shows which way it was swinging, and that picks the
                // direction of the turn by angle.
                if (RedKingdirection.instance.i > 0)
                {
                    this.transform.Rotate(0, 0, angle);

                }
                if (RedKingdirection.instance.i < 0)
                {
                    this.transform.Rotate(0, 0, -angle);

                }
                move = true;
                game.instance.Redround--;
                Sodliermove = false;
                // Setting i to -1 makes RedKingdirection destroy the marker, and the king then
                // waits for a new press.
                i = -1;
                StartCoroutine(Stop());
                StartCoroutine(Next());
                game.instance.Choose = false;
            }
        }


    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Walls and blue shields stop the piece at once.
        if (collision.gameObject.tag == "wall" || collision.gameObject.tag == "BlueShield")
        {
            Vector2 target = new Vector2(0, 0);
            GetComponent<Rigidbody2D>().velocity = target;

        }
        // Falling into the river destroys the king and sets BlueWin.
        if (collision.gameObject.tag == "river")
        {
            Instantiate(game.instance.explosion, transform.position, transform.rotation);
            Destroy(this.gameObject);
            game.instance.BlueWin = true;

        }
    }
    IEnumerator Next()
    {
        yield return new WaitForSeconds(0.6f);
        // After 0.6 seconds, red's turn ends if no Redround is left or one of the listed
        // round/count cases holds. For example, after the first of three moves Redround is 2; if
        // RedCount is 1, the turn passes to blue at once.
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
    
    /// <summary>
    /// Clears the attacked animation and ishurted after one second; Update starts this on every
    /// frame that ishurted is set.
    /// </summary>
    public IEnumerator Idle()
    {
        yield return new WaitForSeconds(1f);
        anim.SetBool("attacked", false);
        ishurted = false;
    }
    // Update is called once per frame
    void Update()
    {
        if (ClickGround)
        {
            anim.SetBool("choose", false);
            ClickGround = false;
        }
        if (ishurted)
        {
            StartCoroutine(Idle());
        }
        // Blood starts at 3. At 2, heart1 is removed; at 1, heart is removed too. At 0 the king
        // explodes, RedCount drops and BlueWin is set.
        if (blood == 1)
        {
            Destroy(heart);
        }
        if (blood == 2)
        {
            Destroy(heart1);
        }
        if (blood == 0)
        {
            Instantiate(game.instance.explosion, transform.position, transform.rotation);
            Destroy(this.gameObject);
            game.instance.RedCount--;
            game.instance.BlueWin = true;
        }
        // While RedEnd is set, the piece re-arms Sodliermove and resets Redround to 3 for red's
        // next turn.
        if (game.instance.RedEnd)
        {
            Sodliermove = true;
            game.instance.Redround = 3;
            
        }
        if (game.instance.red)
        {
            // Keeps x within plus or minus game MoveX and y between MoveY - 18.4 and MoveY. z is
            // -1 on red's turn and 0 otherwise.
            this.transform.position = new Vector3(Mathf.Clamp(this.transform.position.x, -game.instance.MoveX, game.instance.MoveX), Mathf.Clamp(this.transform.position.y, (game.instance.MoveY - (18.4f)), game.instance.MoveY), -1);
        }
        else
        {
            this.transform.position = new Vector3(Mathf.Clamp(this.transform.position.x, -game.instance.MoveX, game.instance.MoveX), Mathf.Clamp(this.transform.position.y, (game.instance.MoveY - (18.4f)), game.instance.MoveY), 0);
        }
        // Angle and offset refresh only while aiming, so a launch uses the values from the last
        // aiming frame.
        if (i == 1)
        {
            angle = Quaternion.Angle(transform.rotation, RedKingdirection.instance.Direction.rotation);
            MoveX = transform.position.x - RedKingdirection.instance.Direction.position.x;
            MoveY = transform.position.y - RedKingdirection.instance.Direction.position.y;


        }
    }
}

/*
 * Moves the red rider with the same click-to-aim, click-to-launch cycle as the other red pieces,
 * driven by i and game.instance.Choose. It launches at 20 times the aim offset. Stop halts it
 * after 0.8 seconds and also clears RedRiderSword's hurt, so the sword no longer damages the rider
 * or king once the charge ends. Blood starts at 2. Update removes the heart sprite and destroys
 * the rider when blood runs out.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using UnityEngine.UI;
public class RedRider : MonoBehaviour
{

    private float MoveX;
    private float MoveY;
    public Transform Self;
    public static RedRider instance;
    public Transform Spawn;
    public GameObject stick;
    public bool move;
    public bool Sodliermove;

    public int blood;
    public Animator anim;
    public GameObject heart;
    public float angle = 0;
    public float moveTime = 0.8f;
    public bool ishurted ;
    public bool ClickGround;

    private void Awake()
    {
        instance = this;
    }

    void Start()
    {
        ClickGround = false;
        ishurted = false;
        this.blood = 2;
        Sodliermove = true;

        
        this.i = 0;
        move = false;
        anim = GetComponent<Animator>();
    }
    /// <summary>
    /// After moveTime the rider stops, and the sword's hurt flag is cleared until RedEnd sets it
    /// again.
    /// </summary>
    IEnumerator Stop()
    {
        yield return new WaitForSeconds(moveTime);
        Vector2 target = new Vector2(0, 0);
        GetComponent<Rigidbody2D>().velocity = target;
        RedRiderSword.instance.hurt = false;
    }
    
    public int i = 0;
    void OnMouseDown()
    {
        if (game.instance.red)
        {
            // A press from -1 rearms aiming at 0, and a press from 1 moves to 2 for launch; the -1
            // to 0 step keeps both checks from firing in one press.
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
        // Acts only on red's turn, with Redround above zero, and only if this piece has not moved
        // yet this turn.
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
                // Velocity is the negated offset times 20. For example, an offset of (0.5, -1)
                // gives (-10, 20).
                GetComponent<Rigidbody2D>().velocity = target * 20; ;
                // The marker's i sign chooses whether the rider turns by +angle or -angle.
                if (RedRiderdirection.instance.i > 0)
                {
                    this.transform.Rotate(0, 0, angle);

                }
                if (RedRiderdirection.instance.i < 0)
                {
                    this.transform.Rotate(0, 0, -angle);

                }
                move = true;
                StartCoroutine(Stop());
                // i set to -1 makes RedRiderdirection remove the marker.
                i = -1;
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

    }
    IEnumerator Next()
    {
        yield return new WaitForSeconds(0.6f);
        // After 0.6 seconds, hands the turn to blue when Redround is 0 or in the listed count
        // cases. For example, Redround 1, RedCount 2 and RedAssasion's Sodliermove true ends the
        // turn.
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
    /// Resets the attacked animation and ishurted after one second.
    /// </summary>
    public IEnumerator Idle()
    {
        yield return new WaitForSeconds(1f);
        anim.SetBool("attacked", false);
        ishurted = false;
    }
    void Update()
    {
        if(ClickGround)
        {
            anim.SetBool("choose", false);
            ClickGround = false;
        }
        if (ishurted)
        {
            StartCoroutine(Idle());
        }
        // Losing one blood removes the heart sprite. At 0 the rider explodes and RedCount drops,
        // without setting BlueWin.
        if (blood == 1)
        {
            Destroy(heart);
        }
        if (blood == 0)
        {
            Instantiate(game.instance.explosion, transform.position, transform.rotation);
            Destroy(this.gameObject);
            game.instance.RedCount--;
        }
        // Each frame that RedEnd holds, the rider regains its move and Redround is reset to 3.
        if (game.instance.RedEnd)
        {
            Sodliermove = true;
            game.instance.Redround = 3;
         }
        if (game.instance.red)
        {
            // Clamps the rider to the board bounds, using z -1 on red's turn and 0 otherwise.
            this.transform.position = new Vector3(Mathf.Clamp(this.transform.position.x, -game.instance.MoveX, game.instance.MoveX), Mathf.Clamp(this.transform.position.y, (game.instance.MoveY - (18.4f)), game.instance.MoveY), -1);
        }
        else
        {
            this.transform.position = new Vector3(Mathf.Clamp(this.transform.position.x, -game.instance.MoveX, game.instance.MoveX), Mathf.Clamp(this.transform.position.y, (game.instance.MoveY - (18.4f)), game.instance.MoveY), 0);
        }
        // Angle and offset are sampled only during aiming.
        if (i == 1)
        {
            angle = Quaternion.Angle(transform.rotation, RedRiderdirection.instance.Direction.rotation);
            MoveX = transform.position.x - RedRiderdirection.instance.Direction.position.x;
            MoveY = transform.position.y - RedRiderdirection.instance.Direction.position.y;


        }
    }
}

/*
 * Moves one red piece through a click, aim and launch cycle on red's turn. A release spawns the
 * stick prefab and sets i to 1. Update then tracks the offset and angle to the Reddirection1
 * pointer, and a second press and release fires the piece at it. Firing starts Stop to halt the
 * piece and Next to check whether red's turn ends, with turn state kept in the static game
 * instance.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RedSodlier1 : MonoBehaviour
{
    private float MoveX;
    private float MoveY;
    public Transform Self;
    public static RedSodlier1 instance;
    public Transform Spawn;
    public GameObject stick;

    public bool move;
    public bool Sodliermove;
    public float angle;
    public float moveTime = 0.58f;
    /// <summary>
    /// Aim step: 0 ready, 1 aiming, 2 pressed to fire, -1 fired; a press at -1 returns it to 0.
    /// </summary>
    public int i;
    private void Awake()
    {
        instance = this;
    }
    void Start()
    {
        Sodliermove = true;
        i = 0;
        move = false;
    }
    /// <summary>
    /// Halts the piece moveTime seconds after launch and clears RedSword1's hurt flag.
    /// </summary>
    IEnumerator Stop()
    {
        yield return new WaitForSeconds(moveTime);
        Vector2 v2 = new Vector2(0, 0);
        GetComponent<Rigidbody2D>().velocity = v2;
        RedSword1.instance.hurt = false;
    }
    private void OnMouseDown()
    {
        if (game.instance.red)
        {
            if(i == -1)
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
        if (game.instance.red)
        {
            if (game.instance.Redround > 0)
            {
                if (Sodliermove)
                {
                    // Choose lets only one red piece aim at once, and since i becomes 1 here the
                    // fire block below waits for a later press.
                    if (i == 0 && !game.instance.Choose)
                    {
                        move= false;
                        Instantiate(stick, Spawn.position, Spawn.rotation);
                        i++;
                        game.instance.Choose = true;
                    }
                    if (i == 2)
                    {
                        GetComponent<AudioSource>().Play();
                        // The stored offset is piece minus pointer, so negating it aims at the
                        // pointer: piece (2, 3) and pointer (2.5, 3.5) give (0.5, 0.5) times 20, a
                        // velocity of (10, 10).
                        Vector2 v2 = new Vector2(-MoveX, -MoveY);
                        GetComponent<Rigidbody2D>().velocity = v2 * 20;
                        // The sign of Reddirection1's frame counter picks the turn direction; at 0
                        // the piece does not turn.
                        if (Reddirection1.instance.i > 0)
                        {
                            transform.Rotate(0, 0, +angle);
                        }
                        if (Reddirection1.instance.i < 0)
                        {
                            transform.Rotate(0, 0, -angle);
                        }
                        move = true;
                        StartCoroutine(Stop());
                        i = -1;
                        StartCoroutine(Next());
                        game.instance.Redround--;
                        Sodliermove = false;
                        game.instance.Choose = false;
                    }
                }
            }
        }
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "wall" || collision.gameObject.tag == "BlueShield")
        {
            Vector2 v2 = new Vector2(0, 0);
            GetComponent<Rigidbody2D>().velocity = v2;
        }
        if(collision.gameObject.tag == "river")
        {
            Instantiate(game.instance.explosion, transform.position, transform.rotation);
            Destroy(gameObject);
            game.instance.RedCount--;
            // Counts are read after the decrement, so with one move and one red piece left the
            // turn goes to blue.
            if(game.instance.Redround == 0|| (game.instance.Redround == 1 && game.instance.RedCount == 1))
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
        // After 0.6 seconds, passes the turn to blue when no moves remain, when two remain with
        // one red piece, or when one remains with one or two pieces and RedAssasion able to move.
        if (game.instance.Redround == 0 || (game.instance.Redround == 2 && game.instance.RedCount == 1) || ((game.instance.Redround == 1) && game.instance.RedCount == 2 && RedAssasion.instance.Sodliermove)||((game.instance.Redround == 1)&& game.instance.RedCount == 1&& RedAssasion.instance.Sodliermove))
        {
            game.instance.red = false;
            game.instance.blue = true;
            game.instance.RedEnd = true;
            game.instance.BlueEnd = false;
        }
    }

    private void Update()
    {
        if (game.instance.RedEnd)
        {
            Sodliermove = true;
            game.instance.Redround = 3;
        }
        if (game.instance.red)
        {
            // With game.MoveY at 10 the y range is -8.4 to 10; z is -1 on red's turn and 0
            // otherwise.
            transform.position = new Vector3(Mathf.Clamp(transform.position.x, -game.instance.MoveX, game.instance.MoveX), Mathf.Clamp(transform.position.y, game.instance.MoveY - 18.4f, game.instance.MoveY), -1);
        }
        else
            transform.position = new Vector3(Mathf.Clamp(transform.position.x, -game.instance.MoveX, game.instance.MoveX), Mathf.Clamp(transform.position.y, game.instance.MoveY - 18.4f, game.instance.MoveY), 0);
        if (i == 1)
        {
            // Aim values update only while i is 1, so the launch uses the last values computed
            // before i leaves 1.
            angle = Quaternion.Angle(transform.rotation, Reddirection1.instance.Direction.rotation);
            MoveX = (transform.position.x - Reddirection1.instance.Direction.position.x);
            MoveY = (transform.position.y - Reddirection1.instance.Direction.position.y);
        }
    }
}

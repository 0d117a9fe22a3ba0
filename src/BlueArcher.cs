/*
 * Blue archer piece for a turn-based board. A click on it during blue's turn, with rounds left,
 * opens move and shoot option buttons; an option picks the mode and spawns an aim marker, and a
 * second click acts. The click stage i, the mode flags and game.instance's turn fields are shared
 * with the option buttons and aim markers, which reach them through the static instance. Each
 * confirmed action spends one of blue's rounds and, after a short delay, may hand the turn to red.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BlueArcher : MonoBehaviour
{
    public static BlueArcher instance;
    /// <summary>
    /// Offset from the active aim marker to this archer, refreshed each frame while aiming; the
    /// move launch negates it so the archer heads toward the marker.
    /// </summary>
    [HideInInspector]
    public float MoveX;
    [HideInInspector]
    public float MoveY;

    public Transform Self;
    public Transform Spawn;
    public Transform MoveSpawn;
    public Transform ShootSpawn;
    public GameObject Move;
    public GameObject Shoot;
    public GameObject stick;
    public GameObject Bow;
    public bool move;
    public bool Sodliermove;
    public bool ArcherShoot;
    public bool ArcherMove;
    public AudioClip[] audios;
    public int BowSound = 0;
    /// <summary>
    /// Click stage: 0 ready, 1 after an option button is pressed, 2 once the archer is clicked
    /// again, -1 after a move or a turn reset.
    /// </summary>
    public int i;
    public float angle;
    /// <summary>
    /// Seconds the launch velocity lasts before Stop zeroes it.
    /// </summary>
    public float moveTime = 0.5f;
    private  void Awake()
    {
        instance = this;
    }
    void Start()
    {
        ArcherShoot = false;
        ArcherMove = false;
        Sodliermove = true;
        i = 0;
        move = false;
    }
    IEnumerator Stop()
    {
        yield return new WaitForSeconds(moveTime);
        Vector2 v = new Vector2(0f, 0f);
        this.GetComponent<Rigidbody2D>().velocity = v;
    }
    /// <summary>
    /// Stages are advanced on press and acted on in OnMouseUp; -1 only reaches 0 here, because the
    /// second test sees the new value.
    /// </summary>
    void OnMouseDown()
    {
        if (game.instance.blue == true)
        {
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

        // Nothing happens unless it is blue's turn, rounds remain and this archer has not acted
        // since the last reset.
        if (game.instance.blue == true && game.instance.Blueround > 0f && Sodliermove == true)
        {
            if (i == 0 && game.instance.Choose == false)
            {
                Instantiate(Move, MoveSpawn.position, MoveSpawn.rotation);
                Instantiate(Shoot, ShootSpawn.position, ShootSpawn.rotation);
                game.instance.Choose = true;
            }
            if (i == 2)
            {
                if (ArcherMove == true)
                {
                    this.GetComponent<AudioSource>().clip = audios[0];
                    this.GetComponent<AudioSource>().Play();
                    i = -1;
                    // Velocity is marker minus archer, times 20: a marker 1 unit to the right
                    // gives (20, 0), about 10 units over the 0.5 s before Stop, unless a wall or
                    // shield halts it first.
                    Vector2 v = new Vector2(-MoveX, -MoveY);
                    this.GetComponent<Rigidbody2D>().velocity = v * 20f;
                    // The sign of the marker's counter picks the turn direction, so the sprite
                    // faces the way it was aimed.
                    if (BlueArcherdirection.instance.i > 0)
                    {
                        transform.Rotate(0, 0, angle);
                    }
                    if (BlueArcherdirection.instance.i < 0)
                    {
                        transform.Rotate(0, 0, -angle);
                    }
                    StartCoroutine(Stop());

                }

                // The round is spent for a move or a shot alike; only the move branch resets i, so
                // after a shot it stays 2 until the BlueEnd reset.
                game.instance.Blueround--;
                Sodliermove = false;
                ArcherMove = false;
                ArcherShoot = false;
                StartCoroutine(Next());
                game.instance.Choose = false;
           }
        }
    }
    void OnTriggerEnter2D(Collider2D collision)
    {
        // Touching a wall or red shield ends the slide early.
        if (collision.gameObject.tag == "wall" || collision.gameObject.tag == "RedShield")
        {
            Vector2 v = new Vector2(0f, 0f);
            this.GetComponent<Rigidbody2D>().velocity = v;
        }
        if (collision.gameObject.tag == "river")
        {
            Instantiate(game.instance.explosion, transform.position, transform.rotation);
            Destroy(this.gameObject);
            game.instance.BlueCount--;
            // Losing this piece ends blue's turn at once when no rounds are left, or when one
            // round is left and one blue piece remains.
            if (game.instance.Blueround == 0||(game.instance.Blueround==1&&game.instance.BlueCount==1))
            {
                game.instance.blue = false;
                game.instance.red = true;
                game.instance.RedEnd = false;
                game.instance.BlueEnd = true;

            }
        }
    }
    IEnumerator Next()
    {
        yield return new WaitForSeconds(0.6f);
        // && binds tighter than ||, so the turn passes when no rounds remain, when 2 remain with
        // one piece left, or when 1 remains with 1 or 2 pieces left and BlueAssasion's Sodliermove
        // is true.
        if (game.instance.Blueround == 0 || game.instance.Blueround == 2 && game.instance.BlueCount == 1
            || game.instance.Blueround==1&&game.instance.BlueCount==2&&BlueAssasion.instance.Sodliermove
           ||(game.instance.Blueround==1&&game.instance.BlueCount==1&& BlueAssasion.instance.Sodliermove))
        {
            game.instance.blue = false;
            game.instance.red = true;
            game.instance.BlueEnd = true;
            game.instance.RedEnd = false;
        }
    }
    // Update is called once per frame
    void Update()
    {
        // BowSound acts as a one-shot trigger: at 1 the bow clip plays once and the count drops to
        // 0.
        if(BowSound == 1)
        {
            this.GetComponent<AudioSource>().clip = audios[1];
            this.GetComponent<AudioSource>().Play();
            instance.BowSound--;
        }
        // Any blue piece sees BlueEnd, so each one resets (the archer's i to -1, as on red's side)
        // and the round budget goes back to 3.
        if(game.instance.BlueEnd == true)
        {
            i = -1;
            Sodliermove = true;
            game.instance.Blueround = 3;
        }
        // Keeps the archer on the board: x within ±game.MoveX, y within 18.4 units below
        // game.MoveY; z is -1 on blue's turn and 0 otherwise.
        if (game.instance.blue == true)
        {
            transform.position = new Vector3(Mathf.Clamp(transform.position.x, -game.instance.MoveX, game.instance.MoveX),
        Mathf.Clamp(transform.position.y, game.instance.MoveY - 18.4f, game.instance.MoveY), -1);
        }
        else
        {
            transform.position = new Vector3(Mathf.Clamp(transform.position.x, -game.instance.MoveX, game.instance.MoveX),
            Mathf.Clamp(transform.position.y, game.instance.MoveY - 18.4f, game.instance.MoveY), 0);
        }
        // While aiming, angle and offset follow the marker every frame, so a release uses the last
        // frame's values.
        if (ArcherMove == true && i ==1)
        {
            angle = Quaternion.Angle(this.transform.rotation, BlueArcherdirection.instance.Direction.rotation);
            MoveX = this.transform.position.x - BlueArcherdirection.instance.Direction.position.x;
            MoveY = this.transform.position.y - BlueArcherdirection.instance.Direction.position.y;

        }
        if (ArcherShoot == true )
        {
            angle = Quaternion.Angle(this.transform.rotation, BlueBow.instance.Direction.rotation);
            MoveX = this.transform.position.x - BlueBow.instance.Direction.position.x;
            MoveY = this.transform.position.y - BlueBow.instance.Direction.position.y;

        }
    }
}

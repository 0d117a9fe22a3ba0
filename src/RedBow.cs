using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RedBow : MonoBehaviour
{
    /// <summary>
    /// Starts at 1 so the firing sound plays only on the first frame of the i == 2 phase; after
    /// that it is 0.
    /// </summary>
    private int BowSound = 1;
    public GameObject explosion;
    public Transform Direction;
    public int i;
    private bool romate;
    public static RedBow instance;
    bool move;
    public TrailRenderer Trail;
    public bool hurt;
    public AudioClip[] audios;
    private void Awake()
    {
        instance = this;
    }
    // Start is called before the first frame update
    void Start()
    {
        // audios[0] plays when the arrow spawns; audios[1] plays once when it is fired.
        GetComponent<AudioSource>().clip = audios[0];
        GetComponent<AudioSource>().Play();
        hurt = false;
        Trail.enabled = false;
        romate = true;
        move = false;

    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        // hurt stays false until the arrow is fired, so contacts while aiming do nothing.
        if (hurt)
        {
            if (game.instance.red && collision.gameObject.tag == "BluePlayer")
            {
                RedArcher.instance.BowSound++;
                Instantiate(explosion, transform.position, transform.rotation);
                Destroy(collision.gameObject);
                Destroy(this.gameObject);
                game.instance.BlueCount--;

            }
            if (game.instance.red && collision.gameObject.tag == "BlueRider")
            {
                RedArcher.instance.BowSound++;
                BlueRider.instance.blood--;
                Destroy(this.gameObject);
                BlueRider.instance.anim.SetBool("attacked", true);
                BlueRider.instance.ishurted = true;
                Instantiate(explosion, transform.position, transform.rotation);
            }
            if (game.instance.red && collision.gameObject.tag == "BlueKing")
            {
                RedArcher.instance.BowSound++;
                BlueKing.instance.blood--;
                Destroy(this.gameObject);
                Instantiate(explosion, transform.position, transform.rotation);
                BlueKing.instance.anim.SetBool("attacked", true);
                BlueKing.instance.ishurted = true;
            }
            // A blue shield absorbs the arrow without damaging anything.
            if (game.instance.red && collision.gameObject.tag == "BlueShield")
            {
                Destroy(this.gameObject);
                Instantiate(explosion, transform.position, transform.rotation);
            }
        }
    }
    /// <summary>
    /// After 1.1 seconds the archer goes to state -1, ending its shot; a fired arrow runs this on
    /// the archer, as the arrow is gone by then.
    /// </summary>
    IEnumerator I()
    {
        yield return new WaitForSeconds(1.1f);
        RedArcher.instance.i = -1;
    }
    // Update is called once per frame
    void Update()
    {
        // Once the archer's i is -1, any arrow still present is removed and the shot is over.
        if (RedArcher.instance.i == -1)
        {
            Destroy(this.gameObject);
            RedArcher.instance.ArcherShoot = false;
            StartCoroutine(I());
        }
        if (RedArcher.instance.i == 2)
        {

            if (BowSound == 1)
            {
                BowSound--;
                GetComponent<AudioSource>().clip = audios[1];
                GetComponent<AudioSource>().Play();
            }
            hurt = true;
            RedArcher.instance.StartCoroutine(I());
            Trail.enabled = true;
            Destroy(this.gameObject, 1f);
            move = true;
            // Velocity is the archer's MoveX and MoveY negated, then times 15. For example, MoveX
            // 1 and MoveY -2 give (-15, 30).
            Vector2 target = new Vector2(-RedArcher.instance.MoveX, -RedArcher.instance.MoveY);
            GetComponent<Rigidbody2D>().velocity = target * 15;
            RedArcher.instance.ArcherShoot = false;


        }
        // While aiming, i counts frames: forward swing adds 1 and backward swing subtracts 1.
        // Direction flips when the archer's angle exceeds 45 and i sits on the matching side of
        // zero.
        if (!move)
        {
            if (RedArcher.instance.angle > 45 && i < 0)
            {
                romate = true;
            }
            if (romate)
            {
                transform.RotateAround(RedArcher.instance.Self.position, Vector3.forward, 80 * Time.deltaTime);
                i++;
            }
            if (RedArcher.instance.angle > 45 && i > 0)
            {
                romate = false;
            }
            if (!romate)
            {
                i--;
                transform.RotateAround(RedArcher.instance.Self.position, Vector3.back, 80 * Time.deltaTime);
            }
        }
    }
}

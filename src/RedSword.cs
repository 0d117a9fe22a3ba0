/*
 * Damages blue units that this sword's trigger touches during red's turn. A BluePlayer is
 * destroyed outright and BlueCount drops. A BlueRider or BlueKing loses one blood and is marked
 * attacked only while hurt is true. RedSodlier's Stop coroutine clears hurt after its move, and
 * Update sets it back whenever RedEnd is set.
 */
using UnityEngine;

public class RedSword : MonoBehaviour
{
    public GameObject explosion;
    public static RedSword instance;
    /// <summary>
    /// Gates rider and king damage only; BluePlayer hits ignore it.
    /// </summary>
    public bool hurt;
    private void Awake()
    {
        instance = this;
    }
    void Start()
    {
        hurt = true;
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (game.instance.red && (collision.gameObject.tag == "BluePlayer"))
        {
            GetComponent<AudioSource>().Play();
            Instantiate(explosion, transform.position, transform.rotation);
            Destroy(collision.gameObject);
            game.instance.BlueCount--;
        }
        if(game.instance.red&& (collision.gameObject.tag == "BlueRider") && hurt)
        {
            GetComponent<AudioSource>().Play();
            BlueRider.instance.blood --;
            Instantiate(explosion, transform.position, transform.rotation);
            BlueRider.instance.anim.SetBool("attacked", true);
            BlueRider.instance.ishurted = true;
        }
        if (game.instance.red && (collision.gameObject.tag == "BlueKing") && hurt)
        {
            GetComponent<AudioSource>().Play();
            BlueKing.instance.blood--;
            Instantiate(explosion, transform.position, transform.rotation);
            BlueKing.instance.anim.SetBool("attacked", true);
            BlueKing.instance.ishurted = true;
        }
    }
    private void Update()
    {
        if (game.instance.RedEnd)
        {
            hurt = true;
        }
    }
}

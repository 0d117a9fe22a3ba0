/*
 * Applies the red rider's weapon hits on red's turn. A blue player is destroyed and BlueCount
 * lowered. The blue rider and blue king each lose one blood per contact, play the attacked
 * animation and are marked ishurted.
 */
using UnityEngine;
using UnityEngine.UI;
public class RedRiderSword : MonoBehaviour
{
    public GameObject explosion;
    public static RedRiderSword instance;
    public bool hurt;
    private void Awake()
    {
        instance = this;
    }
    // Start is called before the first frame update
    void Start()
    {
        hurt = true;
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
 
        // Blue players are removed whether or not hurt is set.
        if( game.instance.red&&collision.gameObject.tag == "BluePlayer")
        {
            GetComponent<AudioSource>().Play();
            Instantiate(explosion, transform.position, transform.rotation);
            Destroy(collision.gameObject);
            game.instance.BlueCount--;

        }
        // Rider and king hits need hurt, which RedRider's Stop clears when the charge ends.
        if (game.instance.red && collision.gameObject.tag == "BlueRider"&&hurt)
        {
            GetComponent<AudioSource>().Play();
            BlueRider.instance.blood--;
            Instantiate(explosion, transform.position, transform.rotation);
            BlueRider.instance.anim.SetBool("attacked", true);
            BlueRider.instance.ishurted=true;
     

        }
        if (game.instance.red && collision.gameObject.tag == "BlueKing"&&hurt)
        {
            GetComponent<AudioSource>().Play();
            BlueKing.instance.blood--;
             Instantiate(explosion, transform.position, transform.rotation);
            BlueKing.instance.anim.SetBool("attacked", true);
            BlueKing.instance.ishurted=true;
        }
    }
    private void Update()
    {
        // RedEnd re-arms the sword for the next red turn.
        if(game.instance.RedEnd)
        {
            hurt = true;

        }

    }
}

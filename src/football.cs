/*
 * Ball for the football mode. Each collision plays a sound when the speed is above 0.4 and stores
 * the contact's offset from the ball's centre in collisionX and collisionY. Hitting a RedPlayer
 * scores for blue and a BluePlayer for red, with an explosion and the ball moved to (100, 100,
 * -50); Update keeps the current speed in v.
 */
using UnityEngine;

public class football : MonoBehaviour
{
    public static football instance;
    public float MoveX;
    public float MoveY;
    public float collisionX;
    public float collisionY;
    public Rigidbody2D r;
    public float v;
    public GameObject expolosion;
    void Awake()
    {
        instance = this;
    }
    private void Start()
    {
        r = GetComponent<Rigidbody2D>();
    
    }
    private void OnCollisionEnter2D(Collision2D collision)
    {
        
        if (r.velocity.magnitude > 0.4)
        {
            this.GetComponent<AudioSource>().Play();
        }
        // Only the first contact point is used.
        ContactPoint2D point = collision.contacts[0];
        Vector3 temp = point.point;
        collisionY = temp.y - transform.position.y;
        collisionX = temp.x - transform.position.x;
        if (collision.gameObject.tag == "RedPlayer")
        {
            FootBallGame.instance.AddBlue();
            Instantiate(expolosion, new Vector3(transform.position.x, transform.position.y, 0), transform.rotation);
            transform.position = new Vector3(100, 100, -50);
        }
        if (collision.gameObject.tag == "BluePlayer")
        {
            FootBallGame.instance.AddRed();
            Instantiate(expolosion, new Vector3(transform.position.x, transform.position.y, 0), transform.rotation);
            transform.position = new Vector3(100, 100, -50);
        }
    }
    void Update()
    {
        v = r.velocity.magnitude;
    }
}

using UnityEngine;

/// <summary>
/// Catch zone for red player 1: a ball entering gives that player possession.
/// </summary>
public class RedShield : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "ball") {
            GetComponent<AudioSource>().Play();
            // The ball is moved through BlueShielder1's footBall reference; parked off the field
            // while held.
            BlueShielder1.instance.footBall.transform.position = new Vector3(100, 100, -50);
            RedShielder1.instance.Ball = true;
            RedShielder1.instance.anim.SetBool("Ball", true);
            // Red player 1's aim goes to football for the timed auto-shot.
            football.instance.MoveX = RedShielder1.instance.MoveX;
            football.instance.MoveY =RedShielder1.instance.MoveY;

        }
    }
    // Update is called once per frame
    void Update()
    {

    }
}

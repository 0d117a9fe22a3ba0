using UnityEngine;

/// <summary>
/// Catch zone for red player 2; same off-field parking as the other zones.
/// </summary>
public class RedShield1 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "ball")
        {
            GetComponent<AudioSource>().Play();
            // Parks the ball far off the field until the shot puts it back at BallSpawn.
            BlueShielder1.instance.footBall.transform.position = new Vector3(100, 100, -50);
            RedShielder2.instance.Ball = true;
            RedShielder2.instance.anim.SetBool("Ball", true);
            // Stores red player 2's aim for the later auto-shot.
            football.instance.MoveX = RedShielder2.instance.MoveX;
            football.instance.MoveY = RedShielder2.instance.MoveY;

        }
    }
    // Update is called once per frame
    void Update()
    {

    }
}

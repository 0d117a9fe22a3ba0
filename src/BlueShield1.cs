using UnityEngine;

/// <summary>
/// Catch zone for blue player 2; the ball is reached through BlueShielder1's footBall reference.
/// </summary>
public class BlueShield1 : MonoBehaviour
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
            // Parks the ball off the field while held; the shot puts it back at BallSpawn.
            BlueShielder1.instance.footBall.transform.position = new Vector3(100, 100, -50);
            BlueShielder2.instance.Ball = true;
            BlueShielder2.instance.anim.SetBool("Ball", true);
            // Hands blue player 2's aim to football for the timed auto-shot.
            football.instance.MoveX = BlueShielder2.instance.MoveX;
            football.instance.MoveY = BlueShielder2.instance.MoveY;

        }
    }
    // Update is called once per frame
    void Update()
    {

    }
}

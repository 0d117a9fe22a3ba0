using UnityEngine;

/// <summary>
/// Catch zone for blue player 1: a ball entering hands possession to that player.
/// </summary>
public class BlueShield : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "ball") {
            GetComponent<AudioSource>().Play();
            // Parks the ball far off the field instead of disabling it, so the football object
            // stays live while held.
            BlueShielder1.instance.footBall.transform.position = new Vector3(100, 100, -50);
            BlueShielder1.instance.Ball = true;
            BlueShielder1.instance.anim.SetBool("Ball", true);
            // Copies the holder's aim into football so the timed auto-shot fires along it.
            football.instance.MoveX = BlueShielder1.instance.MoveX;
            football.instance.MoveY = BlueShielder1.instance.MoveY;

        }
    }
    // Update is called once per frame
    void Update()
    {
      
    }
}

using UnityEngine;

/// <summary>
/// Keeps this object on top of the ball with the ball's scale.
/// </summary>
public class followBall : MonoBehaviour
{
    public Transform ball;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // This needs ball assigned; it is read every frame with no null check.
        transform.position = ball.position;
        transform.localScale = ball.localScale;
    }
}

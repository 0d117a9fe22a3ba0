using UnityEngine;

/// <summary>
/// Spins the ball in 3D around X and Y by the last shot direction, scaled by football.v, and snaps
/// it upright while any player holds it.
/// </summary>
public class BallPerbRomate : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Any holder resets the spin, so a caught ball starts every shot from zero rotation.
        if (BlueShielder1.instance.Ball == true || BlueShielder2.instance.Ball == true||RedShielder2.instance.Ball==true||RedShielder1.instance.Ball==true) {
          
            transform.rotation = Quaternion.Euler(0, 0, 0);

        }
        // Rate is 1000 degrees per second per unit of direction times v; with collisionY 0.5 and v
        // 1 that is 500 degrees per second.
        transform.Rotate(Vector3.right, -Time.deltaTime * 1000 * football.instance.collisionY * football.instance.v);
        transform.Rotate(Vector3.up, Time.deltaTime * 1000 * football.instance.collisionX * football.instance.v);

    }
}

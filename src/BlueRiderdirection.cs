/*
 * Swings the blue rider's pointer back and forth at 100 degrees per second, removing it and
 * clearing the rider's move flag once the rider's i is 2 or -1.
 */
using UnityEngine;

public class BlueRiderdirection : MonoBehaviour {
	public Transform Direction;
	public int i;
	static public BlueRiderdirection instance;
	bool romate;
	void Awake()
    {
		instance = this;
    }
	void Start () {
		romate = true;
	}
	void Update () {
		if (BlueRider.instance.i == 2 || BlueRider.instance.i == -1) {
			Destroy (gameObject);
			BlueRider.instance.move = false;
		}
		// Past 100 degrees it reverses; the sign of i also picks the rider's launch turn.
		if (BlueRider.instance.angle > 100f && i < 0) {
			romate = true;
		}
		if (romate == true) {
			transform.RotateAround (BlueRider.instance.Self.position, Vector3.forward, 100 * Time.deltaTime);
			i++;
		}
		if (BlueRider.instance.angle > 100f && i > 0) {
			romate = false;
		}
		if (romate == false) {
			i--;
			transform.RotateAround (BlueRider.instance.Self.position, Vector3.back, 100 * Time.deltaTime);
		}
		
	}
}

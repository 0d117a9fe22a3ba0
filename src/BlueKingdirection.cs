/*
 * Swings the blue king's pointer back and forth at 100 degrees per second, and removes it,
 * clearing the king's move flag, once the king's i is 2 or -1.
 */
using UnityEngine;

public class BlueKingdirection : MonoBehaviour {
	public Transform Direction;
	public int i;
	static public BlueKingdirection instance;
	bool romate;
	void Awake()
    {
		instance = this;
    }
	void Start () {
		romate = true;
	}
	void Update () {
		if (BlueKing.instance.i == 2 || BlueKing.instance.i == -1) {
			Destroy (gameObject);
			BlueKing.instance.move = false;
		}
		// Past 100 degrees it reverses; the sign of i also sets the king's launch turn.
		if (BlueKing.instance.angle > 100f && i < 0) {
			romate = true;
		}
		if (romate == true) {
			transform.RotateAround (BlueKing.instance.Self.position, Vector3.forward, 100 * Time.deltaTime);
			i++;
		}
		if (BlueKing.instance.angle > 100f && i > 0) {
			romate = false;
		}
		if (romate == false) {
			i--;
			transform.RotateAround (BlueKing.instance.Self.position, Vector3.back, 100 * Time.deltaTime);
		}
		
	}
}

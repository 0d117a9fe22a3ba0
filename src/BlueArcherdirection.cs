/*
 * Swings an aiming pointer back and forth around the blue archer's Self at 100 degrees per second,
 * and removes it once the archer's i reaches 2 or -1.
 */
using UnityEngine;

public class BlueArcherdirection : MonoBehaviour {
	public Transform Direction;
	public int i;
	static public BlueArcherdirection instance;
	bool romate;
	void Awake()
    {
		instance = this;
    }
	void Start () {
		romate = true;
	}
	void Update () {
		if (BlueArcher.instance.i == 2 || BlueArcher.instance.i == -1) {
			Destroy (gameObject);
		}
		// Past 100 degrees the swing reverses; the sign of i, counted per frame, tells which way
		// to turn back.
		if (BlueArcher.instance.angle > 100f && i < 0) {
			romate = true;
		}
		if (romate == true) {
			transform.RotateAround (BlueArcher.instance.Self.position, Vector3.forward, 100 * Time.deltaTime);
			i++;
		}
		if (BlueArcher.instance.angle > 100f && i > 0) {
			romate = false;
		}
		if (romate == false) {
			i--;
			transform.RotateAround (BlueArcher.instance.Self.position, Vector3.back, 100 * Time.deltaTime);
		}

	}
}

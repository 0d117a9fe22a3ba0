/*
 * Spins a pointer around the blue assassin at 100 degrees per second until the assassin fires or
 * has moved.
 */
using UnityEngine;

public class BlueAssasiondirection : MonoBehaviour {
	static public BlueAssasiondirection instance;
	public Transform Direction;
	public bool romate;
	void Awake()
    {
		instance = this;
    }
	void Start () {
		romate = false;
	}
	void Update () {
		transform.RotateAround (BlueAssasion.instance.Self.position, Vector3.forward, 100*Time.deltaTime);
		if (BlueAssasion.instance.i == 2 || BlueAssasion.instance.i == -1) {
			Destroy (gameObject);
			BlueAssasion.instance.move = false;
		}
		// The angle runs from 0 to 180, so flipping near each end tells BlueAssasion which way to
		// turn.
		if (BlueAssasion.instance.angle > 179f) {
			romate = true;
		}
		if (BlueAssasion.instance.angle < 1f) {
			romate = false;
		}
	}
}

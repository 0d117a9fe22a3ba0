/*
 * Swings the archer's aiming marker around RedArcher's Self at 100 degrees per second. It flips
 * direction only while the archer's angle is above 100: back when i is positive, forward when i is
 * negative. The sign of i tells RedArcher which way to rotate, and the marker goes away when the
 * archer's i reaches 2 or -1.
 */
using System;
using UnityEngine;

public class RedArcherdirection : MonoBehaviour
{
	private void Awake()
	{
		RedArcherdirection.instance = this;
	}

	private void Start()
	{
		this.romate = true;
	}

	private void Update()
	{
		if (RedArcher.instance.i == 2 || RedArcher.instance.i == -1)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
		if (RedArcher.instance.angle > 100f && this.i < 0)
		{
			this.romate = true;
		}
		if (this.romate)
		{
			base.transform.RotateAround(RedArcher.instance.Self.position, Vector3.forward, 100f * Time.deltaTime);
			this.i++;
		}
		if (RedArcher.instance.angle > 100f && this.i > 0)
		{
			this.romate = false;
		}
		if (!this.romate)
		{
			this.i--;
			base.transform.RotateAround(RedArcher.instance.Self.position, Vector3.back, 100f * Time.deltaTime);
		}
	}

	public Transform Direction;

	public int i;

	private bool romate;

	public static RedArcherdirection instance;
}

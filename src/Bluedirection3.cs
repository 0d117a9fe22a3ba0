/*
 * Sweeps this marker around BlueSodlier3's Self at 100 degrees per second, tracking the swing in
 * i, which rises going forward and falls going back. Direction changes only while BlueSodlier3's
 * angle exceeds 100: back when i is positive, forward when i is negative. When the soldier's i
 * hits 2 or -1 it destroys itself and clears the soldier's move.
 */
using System;
using UnityEngine;

public class Bluedirection3 : MonoBehaviour
{
	private void Awake()
	{
		Bluedirection3.instance = this;
	}

	private void Start()
	{
		this.romate = true;
	}

	private void Update()
	{
		if (BlueSodlier3.instance.i == 2 || BlueSodlier3.instance.i == -1)
		{
			UnityEngine.Object.Destroy(base.gameObject);
			BlueSodlier3.instance.move = false;
		}
		if (BlueSodlier3.instance.angle > 100f && this.i < 0)
		{
			this.romate = true;
		}
		if (this.romate)
		{
			base.transform.RotateAround(BlueSodlier3.instance.Self.position, Vector3.forward, 100f * Time.deltaTime);
			this.i++;
		}
		if (BlueSodlier3.instance.angle > 100f && this.i > 0)
		{
			this.romate = false;
		}
		if (!this.romate)
		{
			this.i--;
			base.transform.RotateAround(BlueSodlier3.instance.Self.position, Vector3.back, 100f * Time.deltaTime);
		}
	}

	public Transform Direction;

	public int i;

	private bool romate;

	public static Bluedirection3 instance;
}

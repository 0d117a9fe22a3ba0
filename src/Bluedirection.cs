/*
 * Swings this marker around BlueSodlier's Self at 100 degrees per second and counts frames in i,
 * up while turning forward and down while turning back. The direction flips only while the
 * soldier's angle is above 100: to backward once i is positive, to forward once i is negative. It
 * removes itself and clears the soldier's move when the soldier's i reaches 2 or -1.
 */
using System;
using UnityEngine;

public class Bluedirection : MonoBehaviour
{
	private void Awake()
	{
		Bluedirection.instance = this;
	}

	private void Start()
	{
		this.romate = true;
	}

	private void Update()
	{
		if (BlueSodlier.instance.i == 2 || BlueSodlier.instance.i == -1)
		{
			UnityEngine.Object.Destroy(base.gameObject);
			BlueSodlier.instance.move = false;
		}
		if (BlueSodlier.instance.angle > 100f && this.i < 0)
		{
			this.romate = true;
		}
		if (this.romate)
		{
			base.transform.RotateAround(BlueSodlier.instance.Self.position, Vector3.forward, 100f * Time.deltaTime);
			this.i++;
		}
		if (BlueSodlier.instance.angle > 100f && this.i > 0)
		{
			this.romate = false;
		}
		if (!this.romate)
		{
			this.i--;
			base.transform.RotateAround(BlueSodlier.instance.Self.position, Vector3.back, 100f * Time.deltaTime);
		}
	}

	public Transform Direction;

	public int i;

	private bool romate;

	public static Bluedirection instance;
}

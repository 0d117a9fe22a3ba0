/*
 * A click puts RedArcher in shoot mode, raises its i to 1 and spawns the bow at its Spawn. The
 * object removes itself once i is 1 or -1, so choosing either option clears both.
 */
using System;
using UnityEngine;

public class RedArcherShoot : MonoBehaviour
{
	private void Awake()
	{
		RedArcherShoot.instance = this;
	}

	private void Start()
	{
	}

	private void OnMouseDown()
	{
		RedArcher.instance.ArcherShoot = true;
		RedArcher.instance.ArcherMove = false;
		RedArcher.instance.i++;
		UnityEngine.Object.Instantiate<GameObject>(RedArcher.instance.Bow, RedArcher.instance.Spawn.position, RedArcher.instance.Spawn.rotation);
	}

	private void Update()
	{
		if (RedArcher.instance.i == 1 || RedArcher.instance.i == -1)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}

	public static RedArcherShoot instance;
}

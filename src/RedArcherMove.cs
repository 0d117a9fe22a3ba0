/*
 * A click puts RedArcher in move mode, raises its i to 1 and spawns the stick at its Spawn. The
 * object removes itself once i is 1 or -1, so choosing either option clears both.
 */
using System;
using UnityEngine;

public class RedArcherMove : MonoBehaviour
{
	private void Awake()
	{
		RedArcherMove.instance = this;
	}

	private void Start()
	{
	}

	private void OnMouseDown()
	{
		RedArcher.instance.ArcherMove = true;
		RedArcher.instance.ArcherShoot = false;
		RedArcher.instance.i++;
		UnityEngine.Object.Instantiate<GameObject>(RedArcher.instance.stick, RedArcher.instance.Spawn.position, RedArcher.instance.Spawn.rotation);
	}

	private void Update()
	{
		if (RedArcher.instance.i == 1 || RedArcher.instance.i == -1)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}

	public static RedArcherMove instance;
}

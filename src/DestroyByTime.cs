/*
 * Destroys its object lifetime seconds after Start, which is one second by default.
 */
using System;
using UnityEngine;

public class DestroyByTime : MonoBehaviour
{
	private void Start()
	{
		UnityEngine.Object.Destroy(base.gameObject, this.lifetime);
	}

	private void Update()
	{
	}

	public float lifetime = 1f;
}

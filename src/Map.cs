/*
 * Builds the map by the parity of mapValue's mapvalue. Odd builds the normal map, and even builds
 * the desert map plus 800 Spot copies at random x -3.2..3.2, y -6.5..13 and z 5.
 */
using System;
using UnityEngine;

public class Map : MonoBehaviour
{
	private void Start()
	{
		// In C# a negative odd value has remainder -1, so it matches neither branch and no map is
		// built.
		if (mapValue.instance.mapvalue % 2 == 1)
		{
			UnityEngine.Object.Instantiate<GameObject>(this.normalMap, base.transform.position, base.transform.rotation);
		}
		if (mapValue.instance.mapvalue % 2 == 0)
		{
			UnityEngine.Object.Instantiate<GameObject>(this.desertMap, base.transform.position, base.transform.rotation);
			for (int i = 0; i < 800; i++)
			{
				this.Spawn.x = UnityEngine.Random.Range(-3.2f, 3.2f);
				this.Spawn.y = UnityEngine.Random.Range(-6.5f, 13f);
				this.Spawn.z = 5f;
				UnityEngine.Object.Instantiate<GameObject>(this.Spot, this.Spawn, Quaternion.identity);
			}
		}
	}

	private void Update()
	{
	}

	public GameObject normalMap;

	public GameObject desertMap;

	public GameObject Spot;

	private Vector3 Spawn;
}

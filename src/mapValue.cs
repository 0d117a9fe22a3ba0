using UnityEngine;

/// <summary>
/// Keeps the map chosen in "Main" for Map in "Game": odd is the normal map (shown first, and the
/// default), even the desert map. Panning right to the desert map chooses it, panning left the
/// normal map.
/// </summary>
public class mapValue : MonoBehaviour
{
	public static mapValue instance;
	public int mapvalue = 1;

	private void Awake()
	{
		instance = this;
	}

	void Start()
	{
	}

	void Update()
	{
		if (Choose_Camera.instance.right)
		{
			mapvalue = 2;
		}
		if (Choose_Camera.instance.left)
		{
			mapvalue = 1;
		}
	}
}

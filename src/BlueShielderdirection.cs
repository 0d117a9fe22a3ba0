/*
 * Sweeps an aim pointer back and forth around BlueShielder's Self at 100 degrees per second, and
 * removes itself once the piece's i reaches 2 or -1.
 */
using UnityEngine;

public class BlueShielderdirection : MonoBehaviour
{
	public Transform Direction;
	/// <summary>
	/// Counts frames turned forward minus frames turned back; BlueShielder reads its sign to pick
	/// which way to rotate at launch.
	/// </summary>
	public int i;
	public static BlueShielderdirection instance;
	bool romate;

	private void Awake()
	{
		instance = this;
	}
	// Start is called before the first frame update
	void Start()
	{
		romate = true;
	}

	// Update is called once per frame
	void Update()
	{

		if (BlueShielder.instance.i == 2 || BlueShielder.instance.i == -1)
		{
			Destroy(this.gameObject);
			BlueShielder.instance.move = false;
		}

		if (BlueShielder.instance.angle > 100 && i<0)
		{
			romate = true;
		}
		if (romate == true)
		{
			transform.RotateAround(BlueShielder.instance.Self.position, Vector3.forward, 100 * Time.deltaTime);
			i++;
		}
		if (BlueShielder.instance.angle > 100 && i>0)
		{
			romate = false;
		}
		if (romate == false)
		{
			i--;
			transform.RotateAround(BlueShielder.instance.Self.position, Vector3.back, 100 * Time.deltaTime);
		}
	}
}

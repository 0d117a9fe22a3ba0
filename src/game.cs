using UnityEngine;

/// <summary>
/// The battle's shared state, on the board: whose turn it is, the moves left in the turn, the
/// pieces left on each side besides the king, the win, and the bounds that keep pieces on the
/// board. A click on the board cancels the current selection.
/// </summary>
public class game : MonoBehaviour
{
	public static game instance;
	public bool blue;
	public bool red;
	public float Blueround;
	public float Redround;
	public float BlueCount;
	public float RedCount;
	/// <summary>
	/// That side's turn has just ended: its pieces refill the moves and may move again.
	/// </summary>
	public bool BlueEnd;
	public bool RedEnd;
	public bool BlueWin;
	public bool RedWin;
	/// <summary>
	/// One piece is aiming, so no other may open its pointer.
	/// </summary>
	public bool Choose;
	public GameObject explosion;
	/// <summary>
	/// Pieces are kept in x -MoveX..MoveX and y MoveY-18.4..MoveY, the area that Map lays out.
	/// </summary>
	public float MoveX = 3.2f;
	public float MoveY = 12.5f;

	private void Awake()
	{
		instance = this;
	}

	void Start()
	{
		// Blue moves first; each side has 3 moves a turn and 8 pieces besides the king.
		blue = true;
		red = false;
		Blueround = 3f;
		Redround = 3f;
		BlueCount = 8f;
		RedCount = 8f;
	}

	/// <summary>
	/// Clicking the board sets every piece to -1, which removes its pointer, bow or option buttons,
	/// and tells the kings and riders to drop their choose animation.
	/// </summary>
	void OnMouseDown()
	{
		BlueSodlier.instance.i = -1;
		BlueSodlier1.instance.i = -1;
		BlueSodlier2.instance.i = -1;
		BlueSodlier3.instance.i = -1;
		BlueArcher.instance.i = -1;
		BlueAssasion.instance.i = -1;
		BlueShielder.instance.i = -1;
		BlueRider.instance.i = -1;
		BlueKing.instance.i = -1;
		RedSodlier.instance.i = -1;
		RedSodlier1.instance.i = -1;
		RedSodlier2.instance.i = -1;
		RedSodlier3.instance.i = -1;
		RedArcher.instance.i = -1;
		RedAssasion.instance.i = -1;
		RedShielder.instance.i = -1;
		RedRider.instance.i = -1;
		RedKing.instance.i = -1;
		Choose = false;
		BlueKing.instance.ClickGround = true;
		RedKing.instance.ClickGround = true;
		BlueRider.instance.ClickGround = true;
		RedRider.instance.ClickGround = true;
	}

	void Update()
	{
		// Losing every piece but the king loses the game, as the tutorial teaches.
		if (RedCount <= 0f)
		{
			BlueWin = true;
		}
		if (BlueCount <= 0f)
		{
			RedWin = true;
		}
	}
}

/*
 * Tutorial controller: Step is a counter written by the two tutorial soldiers and by this class,
 * and each frame Update picks the on-screen instruction from Step and the two targets' hurt flags.
 * The first hit moves Step from 2 to 3, which BlueSodlierLearn1 then picks up.
 */
using UnityEngine;
using UnityEngine.UI;

public class Learn : MonoBehaviour
{
    public static Learn instance;
    public int Step;
    public Text Steptext;
    public Transform TouchSpawn;
    public GameObject Touch;
    private int Sound = 1;
    public GameObject Victory;
    public Transform VictorySpawn;
    private void Awake()
    {
        instance = this;
    }
    /// <summary>
    /// Clicking this object sets both soldiers' stage to -1, which cancels a pending selection.
    /// </summary>
    void OnMouseDown()
    {
        BlueSodlierLearn.instance.i = -1;
        BlueSodlierLearn1.instance.i = -1;
    }
    // Start is called before the first frame update
    void Start()
    {
        Steptext.text = "欢迎来到教学关卡！\n移动棋子请先点击棋子！";
    }

    // Update is called once per frame
    void Update()
    {
        if(Step == 1)
        {
            Steptext.text = "出现方向指示物后再次点击棋子就能进行移动！\n移动时的拖尾可以击杀敌人\n点击地板可以取消选定";
        }
        if (Step == 2&&SwordLearn.instance.hurt == true)
        {
            Steptext.text = "干的漂亮！！\n请点击另一个士兵进行移动！";
            Step = 3;
        }
        if (Step == 2 && SwordLearn.instance.hurt == false)
        {
            Steptext.text = "请利用拖尾击杀离你最近的红色士兵！";
        }
        if (Step == 5)
        {
            Steptext.text = "请利用拖尾击杀掉国王或者另一个士兵！\n(击杀掉对方国王或者除国王外的所有士兵获得胜利)";
        }
        // This check comes last, so the final text wins over the others; Sound makes the victory
        // prefab and sound happen only once.
        if(SwordLearn1.instance.hurt == true)
        {
            Steptext.text = "恭喜完成教学！！！\n快去和你的小伙伴一起游戏吧！";
            if(Sound==1)
            {
                Instantiate(Victory, VictorySpawn.position, VictorySpawn.rotation);
                GetComponent<AudioSource>().Play();
                Sound--;
            }
        }
    }
}

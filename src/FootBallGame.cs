/*
 * Runs the match: a 300-second countdown, score texts, kickoff after each goal and the final
 * result. AddBlue and AddRed each schedule the other side's kickoff. That kickoff gives the ball
 * to that side's first shielder and puts all four shielders back at fixed spots. Update refreshes
 * the texts every frame and declares a result at time 0 or at 3 goals.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class FootBallGame : MonoBehaviour
{
    public Text BlueScore;
    public Text RedScore;
    public Text BlueText;
    public Text RedText;
    public int bluescore;
    public int redscore;
    public static FootBallGame instance;

    public Transform blueShielder1;
    public Transform blueShielder2;
    public Transform redShielder1;
    public Transform redShielder2;
    public bool BlueWin;
    public bool RedWin;


    public GameObject BlueSigh;
    public GameObject RedSigh;
    /// <summary>
    /// Index 0 plays on a goal, 1 at start, kickoff and a draw, 2 on a win, so at least three clips
    /// are needed.
    /// </summary>
    public AudioClip[] audios;

    public Text timeText;
    public Text timeText1;
    public int time;
    public Text same;
    void Awake()  
    {
        instance = this;
        time = 300;
      
    }
    // Start is called before the first frame update
    IEnumerator Start()
    {
        same.text = "";
        GetComponent<AudioSource>().clip = audios[1];
        GetComponent<AudioSource>().Play();
        bluescore = 0;
        redscore = 0;
        RedText.text = "比赛开始！";
        BlueText.text = "比赛开始！";
        yield return new WaitForSeconds(1);
        RedText.text = "";
        BlueText.text = "";
        StartCoroutine(Time());


    }
    /// <summary>
    /// Lowers time once per second and stops at 0, so 300 lasts about five minutes.
    /// </summary>
    IEnumerator Time() {
        while (time > 0)
        {
            yield return new WaitForSeconds(1);
            time--;
        }
    }
    /// <summary>
    /// Blue scored, so red kicks off after redshoot's 2-second wait.
    /// </summary>
    public void AddBlue()
    {
        bluescore++;
        BlueText.text = "蓝方进球！";
        StartCoroutine(redshoot());
        GetComponent<AudioSource>().clip = audios[0];
        GetComponent<AudioSource>().Play();
    }
    IEnumerator blueshoot() {
        yield return new WaitForSeconds(2);
        GetComponent<AudioSource>().clip = audios[1];
        GetComponent<AudioSource>().Play();
        BlueText.text = "蓝方开球";
        RedText.text = "";
        // The first blue shielder gets the ball with shootBall set. The resets below are
        // point-mirrored: blue at y -3.76 facing 0 degrees, red at y 3.76 turned 180.
        BlueShielder1.instance.Ball = true;
        BlueShielder1.instance.shootBall = true;
        blueShielder1.position = new Vector2(-2.27f, -3.76f);
        blueShielder1.rotation = Quaternion.Euler(0, 0, 0);
        blueShielder2.position = new Vector2(2.27f, -3.76f);
        blueShielder2.rotation = Quaternion.Euler(0, 0, 0);
        redShielder1.position = new Vector2(2.27f, 3.76f);
        redShielder1.rotation = Quaternion.Euler(0, 0, 180);
        redShielder2.position = new Vector2(-2.27f, 3.76f);
        redShielder2.rotation = Quaternion.Euler(0, 0, 180);

        yield return new WaitForSeconds(2);
        BlueText.text = "";

    }
   

        public void AddRed()
    {
        redscore++;
        RedText.text = "红方进球！";
        StartCoroutine(blueshoot());
        GetComponent<AudioSource>().clip = audios[0];
        GetComponent<AudioSource>().Play();
    }
    IEnumerator redshoot()
    {
        yield return new WaitForSeconds(2);
        GetComponent<AudioSource>().clip = audios[1];
        GetComponent<AudioSource>().Play();
        RedText.text = "红方开球";
        BlueText.text = "";
        RedShielder1.instance.Ball = true;
        RedShielder1.instance.shootBall = true;

        blueShielder1.position = new Vector2(-2.27f, -3.76f);
        blueShielder1.rotation = Quaternion.Euler(0, 0, 0);
        blueShielder2.position = new Vector2(2.27f, -3.76f);
        blueShielder2.rotation = Quaternion.Euler(0, 0, 0);
        redShielder1.position = new Vector2(2.27f, 3.76f);
        redShielder1.rotation = Quaternion.Euler(0, 0, 180);
        redShielder2.position = new Vector2(-2.27f, 3.76f);
        redShielder2.rotation = Quaternion.Euler(0, 0, 180);

        yield return new WaitForSeconds(2);
        RedText.text = "";
    }
    /// <summary>
    /// Result guard: the first outcome reached drops it to 0, so the banner and sound play once
    /// while Update keeps matching that case every frame.
    /// </summary>
    int sigh = 1;
    void Update()
    {
        timeText.text = "时间：" + time;
        timeText1.text = "时间：" + time;
        BlueScore.text = "得分：" + bluescore;
        RedScore.text = "得分：" + redscore;
      
        // At full time equal scores show a draw; otherwise the leader's win flag is set and its
        // banner shows.
        if (time == 0) {
            if (bluescore == redscore)
            {
                same.text = "双方平局！";
                if (sigh == 1) {
                    sigh--;
                    GetComponent<AudioSource>().clip = audios[1];
                    GetComponent<AudioSource>().Play();
                }
               
            }
            if (bluescore > redscore)
            {
                BlueWin = true;
                if (sigh ==1)
                {
                    Instantiate(BlueSigh, new Vector2(0, 2.5f),Quaternion.Euler(0,0,0));
                    sigh--;
                    GetComponent<AudioSource>().clip = audios[2];
                    GetComponent<AudioSource>().Play();

                }
            }
            if (bluescore < redscore)
            {
                RedWin = true;
                if (sigh == 1)
                {
                    Instantiate(RedSigh, new Vector2(0, -2.5f), Quaternion.Euler(0, 0, 180));
                    sigh--;
                    GetComponent<AudioSource>().clip = audios[2];
                    GetComponent<AudioSource>().Play();
                }
            }
        }
        // Three goals win without waiting for time; sigh keeps it to a single banner if another
        // result already fired.
        if (bluescore == 3)
        {
            BlueWin = true;
            if (sigh == 1)
            {
                Instantiate(BlueSigh, new Vector2(0, 2.5f), Quaternion.Euler(0, 0, 0));
                sigh--;
                GetComponent<AudioSource>().clip = audios[2];
                GetComponent<AudioSource>().Play();
            }

        }
        if (redscore == 3)
        {
            RedWin = true;
            if (sigh == 1)
            {
                Instantiate(RedSigh, new Vector2(0, -2.5f), Quaternion.Euler(0, 0, 180));
                sigh--;
                GetComponent<AudioSource>().clip = audios[2];
                GetComponent<AudioSource>().Play();
            }
        }

    }




}

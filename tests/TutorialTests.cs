/*
 * Plays the tutorial scene reached from "Main" through the Tell button. It follows the step text,
 * which Step reads, and the count of "Touch" hint objects, which Hints counts, from the welcome
 * through both kills to the victory screen. It also checks the tutorial menu sliding down and back
 * up. Tutorial waits 1.1 seconds, the time the menu transition takes to load a scene.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    /// <summary>The tutorial, played from "Main" through the Tell button.</summary>
    public class TutorialTests
    {
        static string Step => Play.Find("Steptext").GetComponent<Text>().text;

        /// <summary>
        /// Counts every object named "Touch" in Runtime.sceneObjects, so it rises and falls as
        /// hints appear and disappear.
        /// </summary>
        static int Hints => Runtime.sceneObjects.Count(o => o.name == "Touch");

        static void Tutorial()
        {
            Play.Start();
            Play.Click("Tell");
            Play.Wait(1.1f);
        }

        [Fact]
        public void TheTutorialRunsFromItsWelcomeToItsEnd()
        {
            Tutorial();
            Assert.Equal("欢迎来到教学关卡！\n移动棋子请先点击棋子！", Step);
            Assert.Equal(1, Hints);
            // The second soldier waits for the first kill.
            Play.Click("BlueSodlierLearn1");
            Play.Wait(0.1f);
            // Clicking the second soldier early shows no direction indicator.
            Assert.Null(Play.Find("direction1"));

            Play.Click("BlueSodlierLearn");
            Play.Wait(0.1f);
            Assert.StartsWith("出现方向指示物后再次点击棋子就能进行移动！", Step);
            Assert.NotNull(Play.Find("direction"));
            Play.Click("Learn");
            Play.Wait(0.1f);
            // Clicking Learn takes the direction indicator away again.
            Assert.Null(Play.Find("direction"));

            // A miss puts the soldier back where it started.
            Play.Dash("BlueSodlierLearn", 60f);
            Assert.Equal(0, Hints);
            Assert.Equal("请利用拖尾击杀离你最近的红色士兵！", Step);
            Play.Near(0f, -2.7f, "BlueSodlierLearn");

            // A straight dash kills the nearest red soldier and brings the hint back.
            Play.Dash("BlueSodlierLearn");
            Assert.Null(Play.Find("RedSodlier"));
            Assert.Equal("干的漂亮！！\n请点击另一个士兵进行移动！", Step);
            Assert.Equal(1, Hints);
            Play.Click("BlueSodlierLearn1");
            Play.Wait(0.1f);
            Assert.StartsWith("请利用拖尾击杀掉国王或者另一个士兵！", Step);

            // Taken before the last kill so that the play count covers the finishing sequence; it
            // ends at exactly one.
            AudioSource sound = Play.Find("Learn").GetComponent<AudioSource>();
            Play.Click("Learn");
            Play.Dash("BlueSodlierLearn1");
            Assert.Null(Play.Find("RedSodlier1"));
            Assert.Equal(0, Hints);
            Assert.Equal("恭喜完成教学！！！\n快去和你的小伙伴一起游戏吧！", Step);
            Assert.NotNull(Play.Find("Victory"));
            Play.Wait(3f);
            // The victory object is gone three seconds later, and LearnMenu has moved to (550,
            // 1320).
            Assert.Null(Play.Find("Victory"));
            Assert.Equal(1, sound.playCount);
            Assert.Equal(new Vector3(550f, 1320f, 0f), Play.At("LearnMenu"));
        }

        [Fact]
        public void TheTutorialMenuSlidesDownAndBackUp()
        {
            Tutorial();
            Play.Click("LearnMene_btn");
            Play.Wait(1f);
            // The menu slides down to about y 1320 and then goes back up past 1820.
            Assert.InRange(Play.At("LearnMenu").y, 1300f, 1330f);
            Play.Click("Learn_toGame");
            Play.Wait(1f);
            Assert.InRange(Play.At("LearnMenu").y, 1820f, 1860f);
            Play.Click("Menu_quit");
            Play.Wait(0.1f);
            Assert.Equal("Main", SceneManager.activeScene);
        }
    }
}

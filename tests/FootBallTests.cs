/*
 * Drives the football scene from the "Main" menu through the Play helpers, checking the opening
 * message, the countdown to a draw, steering and dashing, catching and shooting, scoring and the
 * slide-out menu. Every test begins with Play.Start, so none relies on another's state. Kickoff
 * and CatchTheBall are shared openings. Match and Text read live game state at the moment of each
 * assertion.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    /// <summary>Football, played from "Main" through the ToFootBall button.</summary>
    public class FootBallTests
    {
        /// <summary>
        /// Evaluated on every access rather than cached, so after a restart it reads whatever
        /// FootBallGame.instance holds then.
        /// </summary>
        static FootBallGame Match => FootBallGame.instance;

        static string Text(string name) => Play.Find(name).GetComponent<Text>().text;

        static void Kickoff()
        {
            Play.Start();
            Play.Click("ToFootBall");
            // By 2.2 seconds the scene has loaded and the opening message shown at 1.05 seconds
            // has already cleared at about 2.05.
            Play.Wait(2.2f);
        }

        /// <summary>Blue player 1 runs at the ball in the centre and catches it.</summary>
        static void CatchTheBall()
        {
            // Asserts the catch so that later steps can start from a player who holds the ball.
            Play.Steer("Blue1", "BlueShielder1", -31f, 0.7f);
            Assert.True(BlueShielder1.instance.Ball);
        }

        [Fact]
        public void TheMatchStartsAndItsClockRunsOutToADraw()
        {
            Play.Start();
            Play.Click("ToFootBall");
            Play.Wait(1.05f);
            Assert.Equal("比赛开始！", Text("BlueText"));
            Assert.Equal("比赛开始！", Text("RedText"));
            Play.Wait(1f);
            Assert.Equal("", Text("BlueText"));
            Play.Wait(10f);
            // The clock counts down from 300, so ten seconds in it reads 290.
            Assert.Equal("时间：290", Text("timeText"));
            Play.Wait(290f);
            Assert.Equal(0, Match.time);
            Assert.Equal("双方平局！", Text("same"));
            Assert.False(Match.BlueWin || Match.RedWin);
            // The menu comes to this position when the match ends; a win leaves it at the same
            // spot.
            Assert.Equal(new Vector3(550f, 1000f, 0f), Play.At("football_Menu"));
        }

        [Fact]
        public void AButtonShowsTheStickThenTurnsAndDashesItsPlayer()
        {
            Kickoff();
            Play.Click("Blue1");
            Play.Wait(0.1f);
            // The first click shows the stick and sets OnClick to 1; the second sets it to -1.
            Assert.NotNull(Play.Find("BlueSheilderdirection1"));
            Assert.Equal(1, Blue1.instance.OnClick);
            // The second press turns the player to the stick; it dashes while the button is held.
            Play.Click("Blue1");
            Assert.Null(Play.Find("BlueSheilderdirection1"));
            Assert.Equal(-1, Blue1.instance.OnClick);
            Play.Wait(0.1f);
            float facing = Play.Turn("BlueShielder1");
            // After the second press the player has turned to where the stick pointed, about 10 to
            // 20 degrees.
            Assert.InRange(facing, 10f, 20f);

            // Subtracting the current facing makes the absolute facing -90 degrees, which points
            // along +x.
            Play.Steer("Blue1", "BlueShielder1", -90f - facing, 0.5f);
            Assert.InRange(Play.Turn("BlueShielder1"), -92f, -88f);
            Play.Wait(0.5f);
            // Held for half a second at speed 6, after the click's one-frame dash of 0.1 up.
            Play.Near(-2.27f + 3f, -3.66f, "BlueShielder1");
            // Only the steered player moves; player 2 stays at its start.
            Play.Near(2.27f, -3.76f, "BlueShielder2");
        }

        [Fact]
        public void TheBallIsCaughtShotAndShootsItselfWhenHeldTooLong()
        {
            Kickoff();
            CatchTheBall();
            // A caught ball is parked away from the field at (100, 100, -50).
            Assert.Equal(new Vector3(100f, 100f, -50f), Play.At("football"));
            // Shot straight along the catcher's facing, the ball is caught by red player 1.
            Play.Steer("Blue1", "BlueShielder1", 0f, 0.1f);
            Assert.False(BlueShielder1.instance.Ball);
            Vector2 v = football.instance.r.velocity;
            Assert.Equal(5f, v.magnitude, 2);
            // atan2(-vx, vy) turns the velocity into a z-turn where 0 is +y and positive is
            // anticlockwise, matching Play.Turn.
            Assert.InRange(System.Math.Atan2(-v.x, v.y) * 180.0 / System.Math.PI - Play.Turn("BlueShielder1"), -2.0, 2.0);
            Play.Wait(0.3f);
            Assert.Equal(Play.At("football"), Play.At("followBall"));
            Assert.NotEqual(0f, Quaternion.Angle(Quaternion.identity, Play.Find("BallPerbRomate").transform.rotation));
            Play.Wait(1f);
            Assert.True(RedShielder1.instance.Ball);

            // Red holds the ball through these 8 seconds and has released it 1.5 seconds later,
            // without anyone pressing a button.
            Play.Wait(8f);
            Assert.True(RedShielder1.instance.Ball);
            Play.Wait(1.5f);
            Assert.False(RedShielder1.instance.Ball);
            Assert.True(Play.At("football").y < 3.76f);
            // A shot that is only caught scores nothing.
            Assert.Equal(0, Match.bluescore + Match.redscore);
        }

        [Fact]
        public void BallsOnPlayersScoreForTheOtherSideAndThreeGoalsWin()
        {
            Kickoff();
            CatchTheBall();
            AudioSource whistle = Play.Find("FootBallGame").GetComponent<AudioSource>();
            // A shot 5 degrees off the facing hits a red player, which counts as a goal for blue.
            Play.Steer("Blue1", "BlueShielder1", 5f, 0.1f);
            Play.Wait(1f);
            Assert.Equal(1, Match.bluescore);
            Assert.Equal("蓝方进球！", Text("BlueText"));
            Assert.Equal("得分：1", Text("BlueScore"));
            Assert.Equal("goal", whistle.clip.name);
            Assert.NotNull(Play.Find("explosion"));
            Play.Wait(2f);
            Assert.Null(Play.Find("explosion"));
            // After a goal the conceding side gets the ball for the kickoff, and blue player 1
            // returns to its start facing 0.
            Assert.True(RedShielder1.instance.Ball);
            Assert.Equal("红方开球", Text("RedText"));
            Play.Near(-2.27f, -3.76f, "BlueShielder1");
            Assert.Equal(0f, Play.Turn("BlueShielder1"));

            // Red player 1 shoots sideways into red player 2: own goals.
            Play.Steer("Red1", "RedShielder1", -90f, 0.1f);
            Play.Wait(1f);
            Assert.Equal(2, Match.bluescore);
            Assert.False(Match.BlueWin);
            Play.Wait(2f);
            Play.Steer("Red1", "RedShielder1", -90f, 0.1f);
            Play.Wait(1f);
            Assert.True(Match.BlueWin);
            Assert.NotNull(Play.Find("BlueSigh"));
            Assert.Equal("win", whistle.clip.name);
            Assert.Equal(new Vector3(550f, 1000f, 0f), Play.At("football_Menu"));
        }

        [Fact]
        public void TheFootBallMenuSlidesOutAndBackRestartsAndQuits()
        {
            Kickoff();
            Play.Click("football_isMenu");
            // Closed soon after it stops: nothing left of the opening slide halts the way back.
            Play.Wait(0.4f);
            // 0.4 seconds after the click the menu has slid out to roughly x 550.
            Assert.InRange(Play.At("football_Menu").x, 540f, 570f);
            Play.Click("football_Menu_togame");
            Play.Wait(1f);
            Assert.InRange(Play.At("football_Menu").x, -460f, -420f);
            // Moves a player first, so the restart has a changed position to reset.
            Play.Steer("Blue1", "BlueShielder1", -90f, 0.5f);
            Play.Click("Menu_restart");
            Play.Wait(0.1f);
            Assert.Equal("footBall", SceneManager.activeScene);
            Play.Near(-2.27f, -3.76f, "BlueShielder1");
            // The restart resets the player's position and sets the clock back to 300.
            Assert.Equal(300, Match.time);
            Play.Click("Menu_quit");
            Play.Wait(0.1f);
            Assert.Equal("Main", SceneManager.activeScene);
        }
    }
}

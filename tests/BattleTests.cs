/*
 * Each test starts a battle with Play.Battle and drives it through the Play helpers: clicks,
 * dashes at an optional angle, archer moves and shots, and waits of game time. It then checks what
 * the shared game instance holds (turn counters, piece counts, whose turn it is, the win flags)
 * along with positions read through Play.Near, Play.At and Play.Turn and which objects are still
 * in Runtime.sceneObjects. Game time moves only in Runtime's fixed 1/60 s frames, so positions and
 * timings come out the same on every run.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Tests
{
    /// <summary>The battle, played from "Main" through LoadGame on the normal map.</summary>
    public class BattleTests
    {
        static game Game => game.instance;

        [Fact]
        public void TheMapChosenInMainIsLaidOut()
        {
            Play.Battle();
            Assert.NotNull(Play.Find("normalMap"));
            Assert.Equal(0, Runtime.sceneObjects.Count(o => o.name == "Spot"));

            Play.Start();
            Play.Click("Choose_right");
            Play.Wait(0.5f);
            Play.Click("LoadGame");
            Play.Wait(1.1f);
            Assert.NotNull(Play.Find("desertMap"));
            Assert.Null(Play.Find("normalMap"));
            Assert.Equal(800, Runtime.sceneObjects.Count(o => o.name == "Spot"));
        }

        [Fact]
        public void EveryKindOfPieceAimsAndDashesOnBothSides()
        {
            Play.Battle();
            Play.Dash("BlueSodlier1");
            Play.Near(-0.65f, 3.83f, "BlueSodlier1");
            Assert.Equal(2f, Game.Blueround);
            Play.ArcherMove("BlueArcher");
            Play.Near(-2.6f, 1f, "BlueArcher");
            Play.Dash("BlueAssasion", 30f);
            // The expected point is written as a start of (1.3, -4) plus a dash of about 4.17
            // units turned 30 degrees from straight up: 4.17 × sin 30 ≈ 2.08 to the left and 4.17
            // × cos 30 ≈ 3.61 up.
            Play.Near(1.3f - 2.08f, -4f + 3.61f, "BlueAssasion");
            Assert.Equal(30f, Play.Turn("BlueAssasion"), 0);
            Assert.True(Game.red);

            Play.Dash("RedSodlier1");
            Play.Near(0.65f, 2.77f, "RedSodlier1");
            Play.ArcherMove("RedArcher");
            Play.Near(2.6f, 6.6f, "RedArcher");
            Play.Dash("RedAssasion");
            Play.Near(-1.3f, 4.8f, "RedAssasion");
            Assert.True(Game.blue);

            // Pushed against the board's edge, the shielder is kept on the board.
            Play.Dash("BlueShielder", -90f);
            Play.Near(3.2f, -4f, "BlueShielder");
            Play.Dash("BlueRider");
            Play.Near(-1.3f, 3f, "BlueRider");
            Play.Dash("BlueKing");
            Play.Near(0f, -1.5f, "BlueKing");

            Play.Dash("RedShielder");
            Play.Near(-2.6f, 7.1f, "RedShielder");
            Play.Dash("RedRider");
            Play.Near(1.3f, 2.43f, "RedRider");
            Play.Dash("RedKing");
            Play.Near(0f, 8.1f, "RedKing");
            // The king has come to rest at the end of its dash, so Play.Near checks a settled
            // position and not one still in motion.
            Assert.Equal(0f, Play.Find("RedKing").GetComponent<Rigidbody2D>().velocity.magnitude);
            Assert.True(Game.blue);
            // No piece falls in this test, so the two sides still hold eight pieces each.
            Assert.Equal(16, Game.BlueCount + Game.RedCount);
        }

        [Fact]
        public void TurnsPassAfterThreeMovesOnePieceAimingAtATime()
        {
            Play.Battle();
            Assert.Equal(18, Runtime.sceneObjects.Count(o => o.tag.EndsWith("Player") || o.tag.EndsWith("Rider") || o.tag.EndsWith("King")));
            Assert.True(Game.blue && !Game.red);
            Play.Click("BlueKing");
            Play.Click("BlueRider");
            Play.Wait(0.1f);
            // The rider was clicked while the king was still chosen, yet only the king's direction
            // shows, so only one piece aims at a time.
            Assert.NotNull(Play.Find("BlueKingdirection"));
            Assert.Null(Play.Find("BlueRiderdirection"));
            Play.Click("BlueKing");
            Play.Wait(1f);
            Play.Dash("BlueRider");
            // A piece that has moved cannot move again in the same turn.
            Play.Click("BlueKing");
            Play.Wait(0.1f);
            Assert.Null(Play.Find("BlueKingdirection"));
            Assert.Equal(1f, Game.Blueround);
            Play.Dash("BlueShielder");
            Assert.True(Game.red && !Game.blue);
            // The third move ends blue's turn: red now moves, and both counters read 3, so a fresh
            // turn has three moves and each move takes one, as the 2 after a single dash shows.
            Assert.Equal(3f, Game.Blueround);
            Assert.Equal(3f, Game.Redround);
            Play.Wait(1f);
            // On red's turn the camera settles at y 7 within a second, and on blue's turn it
            // settles back at 0.
            Assert.Equal(7f, Play.At("Camera").y);

            Play.Dash("RedKing");
            Play.Dash("RedRider");
            Play.Dash("RedShielder");
            Assert.True(Game.blue);
            Assert.Equal(3f, Game.Redround);
            Play.Wait(1f);
            Assert.Equal(0f, Play.At("Camera").y);
            Play.Dash("BlueKing");
            Assert.Equal(2f, Game.Blueround);
        }

        [Fact]
        public void TheTurnPassesOnceTheOnlyPieceLeftHasMoved()
        {
            Play.Battle();
            // As if the other seven had fallen.
            foreach (string piece in new[] { "BlueSodlier", "BlueSodlier1", "BlueSodlier3", "BlueArcher", "BlueRider", "BlueAssasion", "BlueShielder" })
            {
                Object.Destroy(Play.Find(piece));
            }
            // With BlueCount at 1, a single dash hands the turn to red, where the full turn above
            // needs three moves.
            Game.BlueCount = 1f;
            Play.Dash("BlueSodlier2");
            Assert.True(Game.red && !Game.blue);
        }

        [Fact]
        public void SwordsKillSoldiersWoundRidersAndTheAssassinKeepsItsMove()
        {
            Play.Battle();
            Play.Dash("BlueSodlier1");
            Play.Dash("BlueAssasion");
            Play.Dash("BlueKing");
            Play.Dash("RedSodlier2");
            Assert.Null(Play.Find("BlueSodlier1"));
            // Blue had 8 pieces, so losing the soldier leaves 7, and an explosion object is left
            // where the kill happened.
            Assert.Equal(7f, Game.BlueCount);
            Assert.NotNull(Play.Find("explosion"));
            Play.Dash("RedRider");
            Play.ArcherShoot("RedArcher");

            Play.Dash("BlueAssasion", 37f);
            Assert.Null(Play.Find("RedSodlier2"));
            Assert.Equal(7f, Game.RedCount);
            Assert.True(BlueAssasion.instance.Sodliermove);
            Assert.Equal(2f, Game.Blueround);
            GameObject heart = RedRider.instance.heart;
            Play.Dash("BlueRider", -22f);
            // A first sword hit on the rider takes one blood and removes its heart object while
            // the rider stays on the board; the soldier's later hit removes it and brings red from
            // 7 to 6.
            Assert.Equal(1, RedRider.instance.blood);
            Assert.DoesNotContain(heart, Runtime.sceneObjects);
            Assert.NotNull(Play.Find("RedRider"));
            Play.Dash("BlueSodlier2", -8f);
            Assert.Null(Play.Find("RedRider"));
            Assert.Equal(6f, Game.RedCount);
            Play.Wait(1f);
            // The explosion from the kills is gone again after a second.
            Assert.Null(Play.Find("explosion"));

            // A kill at the very start of a dash: the move it gives back still hurts the king.
            Play.Find("BlueSodlier3").transform.position = new Vector3(-1.3f, 9.6f, 0f);
            Play.Find("BlueKing").transform.position = new Vector3(-1.3f, 3.5f, 0f);
            Play.Dash("RedAssasion");
            Assert.Null(Play.Find("BlueSodlier3"));
            Play.Dash("RedAssasion");
            Assert.Equal(2, BlueKing.instance.blood);
        }

        [Fact]
        public void ArchersShootAndShieldsAbsorbArrows()
        {
            Play.Battle();
            Play.ArcherMove("BlueArcher");
            Play.Dash("BlueSodlier");
            Play.Dash("BlueShielder");
            Play.Dash("RedSodlier3");
            Play.ArcherMove("RedArcher");
            Play.Dash("RedShielder", -90f);

            // The archer's AudioSource is taken before the shot so that the clip it played can be
            // read afterwards.
            AudioSource archer = Play.Find("BlueArcher").GetComponent<AudioSource>();
            Play.ArcherShoot("BlueArcher", -12f);
            Assert.Null(Play.Find("RedSodlier3"));
            Assert.Equal(7f, Game.RedCount);
            Assert.Equal("bow", archer.clip.name);
            Assert.Null(Play.Find("BlueBow"));
            Play.Wait(0.2f);
            Assert.Equal(-1, BlueArcher.instance.i);
            Play.Dash("BlueSodlier3");
            Play.Dash("BlueKing");

            Play.ArcherShoot("RedArcher");
            Assert.Null(Play.Find("RedBow"));
            Play.Wait(0.2f);
            Assert.Equal(-1, RedArcher.instance.i);
            Assert.NotNull(Play.Find("BlueShielder"));
            // The red arrow ends on the shield: the shielder is still there and blue's count stays
            // at 8.
            Assert.Equal(8f, Game.BlueCount);

            // After the shot and red's turn, the blue archer offers its options again.
            Play.Dash("RedSodlier");
            Play.Dash("RedRider");
            Play.Click("BlueArcher");
            Play.Wait(0.1f);
            Assert.NotNull(Play.Find("BlueArcherMove"));
            Assert.NotNull(Play.Find("BlueArcherShoot"));
            // Blue's turn has begun again with its full three moves, and the archer shows both its
            // move and shoot options.
            Assert.Equal(3f, Game.Blueround);
        }

        [Fact]
        public void WallsAndShieldsStopDashesAndTheRiverDrownsKingsAndPieces()
        {
            Play.Battle();
            Play.Dash("BlueSodlier3");
            Play.Near(2f, 2.83f, "BlueSodlier3");
            Play.Dash("BlueKing");
            Play.Dash("BlueShielder");
            Play.Dash("RedRider");
            Play.ArcherShoot("RedArcher");
            Play.Dash("RedShielder", -90f);

            Play.Dash("BlueKing");
            Play.Dash("BlueSodlier1", -7f);
            // Dashing at -7 degrees drowns the soldier in the river, and blue goes from 8 pieces
            // to 7.
            Assert.Null(Play.Find("BlueSodlier1"));
            Assert.Equal(7f, Game.BlueCount);
            Play.Dash("BlueSodlier2");
            Play.Dash("RedRider", 23f);
            // The rider stops against the blue shield at (2.36, 0), and the shielder survives the
            // blow.
            Play.Near(2.36f, 0f, "RedRider");
            Assert.NotNull(Play.Find("BlueShielder"));
            Play.ArcherShoot("RedArcher");
            Play.Dash("RedShielder", 90f);

            Play.Dash("BlueKing");
            Assert.Null(Play.Find("BlueKing"));
            Assert.True(Game.RedWin);
            // On a red win the menu snaps to (550, 400) turned half round; the turn is compared as
            // an absolute value to one decimal, so 180 and -180 both pass.
            Assert.Equal(new Vector3(550f, 400f, 0f), Play.At("Menu"));
            Assert.Equal(180f, System.Math.Abs(Play.Turn("Menu")), 1);
        }

        [Fact]
        public void KillingTheKingWinsSnapsTheMenuAndStopsTheCamera()
        {
            Play.Battle();
            Play.Dash("BlueSodlier1");
            Play.Dash("BlueSodlier2");
            Play.Dash("BlueRider");
            Play.ArcherShoot("RedArcher");
            Play.Dash("RedSodlier");
            Play.Dash("RedSodlier3");
            Play.Dash("BlueSodlier1");
            Play.Dash("BlueSodlier2");
            Play.Dash("BlueRider");
            Play.ArcherShoot("RedArcher");
            Play.Dash("RedShielder", -90f);
            Play.Dash("RedSodlier3", -90f);

            RedKing king = RedKing.instance;
            // It takes three hits to bring the red king down: the first leaves its blood at 2 and
            // removes heart1, the second removes heart, and the third removes the king.
            Play.Dash("BlueSodlier1", -35f);
            Assert.Equal(2, king.blood);
            Assert.DoesNotContain(king.heart1, Runtime.sceneObjects);
            Play.Dash("BlueSodlier2", 35f);
            Assert.DoesNotContain(king.heart, Runtime.sceneObjects);
            Assert.False(Game.BlueWin);
            Play.Dash("BlueRider", -65f);
            Assert.Null(Play.Find("RedKing"));
            Assert.True(Game.BlueWin);
            Assert.False(Game.RedWin);
            // The red king's fall counts on red's side.
            Assert.Equal(8f, Game.BlueCount);
            Assert.Equal(5f, Game.RedCount);
            // On a blue win the menu snaps to (550, 1500), which is not where a red win puts it.
            Assert.Equal(new Vector3(550f, 1500f, 0f), Play.At("Menu"));
            Play.Wait(1f);
            Vector3 view = Play.At("Camera");
            Play.Wait(2f);
            // After the win the camera holds still: its position is read once after a second and
            // is unchanged two seconds later.
            Assert.Equal(view, Play.At("Camera"));
        }

        [Fact]
        public void ABoardClickCancelsTheSelection()
        {
            Play.Battle();
            Play.Click("BlueKing");
            Play.Wait(0.2f);
            // The wait lets the chosen piece's Animator take the "choose" flag, which a click on
            // the board clears again.
            Assert.True(Play.Find("BlueKing").GetComponent<Animator>().GetBool("choose"));
            Play.Click("game");
            Play.Wait(0.1f);
            Assert.Null(Play.Find("BlueKingdirection"));
            Assert.False(Game.Choose);
            Assert.False(Play.Find("BlueKing").GetComponent<Animator>().GetBool("choose"));
            Play.Click("BlueArcher");
            Play.Wait(0.1f);
            Assert.NotNull(Play.Find("BlueArcherShoot"));
            Play.Click("game");
            Play.Wait(0.1f);
            Assert.Null(Play.Find("BlueArcherMove"));
            Assert.Null(Play.Find("BlueArcherShoot"));
            Play.Dash("BlueKing");
            Play.Near(0f, -1.5f, "BlueKing");
            Assert.Equal(2f, Game.Blueround);
        }

        [Fact]
        public void TheVerticalAxisScrollsTheCameraWithinTheBoard()
        {
            Play.Battle();
            Play.Wait(1f);
            Input.SetAxis("Vertical", 1f);
            Play.Wait(0.5f);
            // Starting from y 0, half a second at axis 1 lands near 5, about 10 units a second.
            // Another second would carry it past 7, but it stops at 7; later, a second at -1 from
            // 6 stops at 0, so the camera stays between 0 and 7.
            Assert.InRange(Play.At("Camera").y, 4.5f, 5.5f);
            Play.Wait(1f);
            Assert.Equal(7f, Play.At("Camera").y);
            // A one-finger drag goes on from there: 60 pixels up in a frame moves it one unit down.
            Input.SetAxis("Vertical", 0f);
            Input.touches.Add(new Touch { phase = TouchPhase.Began });
            Runtime.Step();
            Input.touches[0] = new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(0f, 60f) };
            Runtime.Step();
            Input.touches.Clear();
            // The touches are cleared before the check so that no later frame sees the drag, and
            // comparing to 3 decimals allows for float error in 7 - 1.
            Assert.Equal(6f, Play.At("Camera").y, 3);
            Input.SetAxis("Vertical", -1f);
            Play.Wait(1f);
            Assert.Equal(0f, Play.At("Camera").y);
        }

        [Fact]
        public void TheMenuSlidesInAndOutRestartsAndQuits()
        {
            Play.Battle();
            Play.Click("Menu_Btn");
            Play.Wait(1f);
            // The menu slides in to about 1500 within a second, and after Menu_togame it slides
            // back out to about 1910; the wide ranges allow for where the slide stands when it is
            // read.
            Assert.InRange(Play.At("Menu").y, 1480f, 1510f);
            Play.Click("Menu_togame");
            Play.Wait(1f);
            Assert.InRange(Play.At("Menu").y, 1890f, 1930f);
            Play.Dash("BlueKing");
            Play.Click("Menu_restart");
            Play.Wait(0.1f);
            Assert.Equal("Game", SceneManager.activeScene);
            // The restart rebuilds the "Game" scene, so the king is back at its start of (0, -4)
            // and blue has three moves again, even though it dashed just before the restart.
            Play.Near(0f, -4f, "BlueKing");
            Assert.Equal(3f, Game.Blueround);
            Play.Click("Menu_quit");
            Play.Wait(0.1f);
            Assert.Equal("Main", SceneManager.activeScene);
        }
    
        [Fact]
        public void EachSoldierDisarmsItsOwnSwordAndEachArrowSoundsFromItsOwnArcher()
        {
            Play.Battle();
            Play.Dash("BlueSodlier3");
            // The dash disarms only this soldier's own sword (BlueSword3), and the other soldier's
            // sword still hurts.
            Assert.False(BlueSword3.instance.hurt);
            Assert.True(BlueSword.instance.hurt);
            Play.Dash("BlueKing");
            Play.Dash("BlueShielder");

            AudioSource red = Play.Find("RedArcher").GetComponent<AudioSource>();
            AudioSource blue = Play.Find("BlueArcher").GetComponent<AudioSource>();
            Play.ArcherShoot("RedArcher", -4.4f);
            Assert.Null(Play.Find("BlueSodlier3"));
            Assert.Equal("bow", red.clip?.name);
            // The red arrow sounds from the red archer's own AudioSource, and the blue archer's
            // AudioSource plays nothing.
            Assert.Equal(0, blue.playCount);
        }
    }
}

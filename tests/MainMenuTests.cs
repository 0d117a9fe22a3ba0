/*
 * Checks the "Main" menu: a scripted run that pans the camera and then quits, the scene transition
 * played by each menu button, and the map choice made by panning left or right.
 */
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Tests
{
    public class MainMenuTests
    {
        [Fact]
        public void QuitFromTheMenuEndsTheProgram()
        {
            var output = new StringWriter();
            // Feeds click, wait and show commands through Example.Program.Run and captures what it
            // writes.
            Example.Program.Run(new StringReader("click Choose_right\nwait 1\nshow Choose_Camera\nclick Quit\nshow\n"), output);
            string[] lines = output.ToString().TrimEnd().Split('\n');
            Assert.StartsWith("Choose_Camera position (5.50, 0.00, -10.00)", lines[0]);
            Assert.Equal("Application.Quit: the game quits.", lines[^1]);
            // The quit message is the last of three lines, so the trailing show adds nothing after
            // the quit.
            Assert.Equal(3, lines.Length);
        }

        [Theory]
        [InlineData("LoadGame", "Game")]
        [InlineData("Tell", "Tell")]
        [InlineData("ToFootBall", "footBall")]
        public void AMenuButtonPlaysTheTransitionThenLoadsItsScene(string button, string scene)
        {
            Play.Start();
            Play.Click(button);
            Assert.True(Play.Find("LevelLoader").GetComponent<Animator>().GetBool("Start"));
            // The scene is still "Main" at 0.9 seconds and has switched by 1.1 seconds. That is
            // why the other tests wait 1.1 seconds after a menu click.
            Play.Wait(0.9f);
            Assert.Equal("Main", SceneManager.activeScene);
            Play.Wait(0.2f);
            Assert.Equal(scene, SceneManager.activeScene);
        }

        [Fact]
        public void PanningRightChoosesTheDesertMapAndLeftTheNormalOne()
        {
            Play.Start();
            // An odd mapvalue selects the normal map and an even one the desert map.
            Assert.Equal(1, mapValue.instance.mapvalue % 2);
            Play.Click("Choose_right");
            Play.Wait(1f);
            Assert.Equal(5.5f, Play.Find("Choose_Camera").transform.position.x);
            Assert.Equal(0, mapValue.instance.mapvalue % 2);
            Play.Click("Choose_left");
            Play.Wait(1f);
            Assert.Equal(0f, Play.Find("Choose_Camera").transform.position.x);
            Assert.Equal(1, mapValue.instance.mapvalue % 2);
        }
    }
}

using System.IO;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class MainMenuTests
    {
        [Fact]
        public void QuitFromTheMenuEndsTheProgram()
        {
            var output = new StringWriter();
            Example.Program.Run(new StringReader("click Choose_right\nwait 1\nshow Choose_Camera\nclick Quit\nshow\n"), output);
            string[] lines = output.ToString().TrimEnd().Split('\n');
            Assert.StartsWith("Choose_Camera position (5.50, 0.00, -10.00)", lines[0]);
            Assert.Equal("Application.Quit: the game quits.", lines[^1]);
            Assert.Equal(3, lines.Length);
        }

        [Fact]
        public void PanningRightChoosesTheDesertMapAndLeftTheNormalOne()
        {
            Play.Start();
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

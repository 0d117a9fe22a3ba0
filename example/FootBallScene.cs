// The host's builder of "footBall": two blue players at the bottom and two red at the top, each
// steered by its own button, and a ball that scores when it touches a player's body.
using UnityEngine;
using UnityEngine.EventSystems;

namespace Example
{
    public static partial class Scenes
    {
        static void BuildFootBall()
        {
            GameObject referee = Make("FootBallGame", 0f, 0f);
            referee.AddComponent<AudioSource>();
            FootBallGame match = referee.AddComponent<FootBallGame>();
            match.BlueScore = Label("BlueScore", -2f, -5f);
            match.RedScore = Label("RedScore", 2f, 5f);
            match.BlueText = Label("BlueText", 0f, -1.5f);
            match.RedText = Label("RedText", 0f, 1.5f);
            match.timeText = Label("timeText", 2f, -5f);
            match.timeText1 = Label("timeText1", -2f, 5f);
            match.same = Label("same", 0f, 0.5f);
            match.BlueSigh = GameObject.Prefab("BlueSigh");
            match.RedSigh = GameObject.Prefab("RedSigh");
            match.audios = Clips("goal", "whistle", "win");

            GameObject ball = Make("football", 0f, 0f);
            ball.tag = "ball";
            Circle(ball, 0.15f);
            ball.AddComponent<Rigidbody2D>();
            ball.AddComponent<AudioSource>();
            ball.AddComponent<football>().expolosion = Effect("explosion", 1f);
            Child(ball, "BallPerbRomate", 0f, 0f).AddComponent<BallPerbRomate>();
            Make("followBall", 0f, 0f).AddComponent<followBall>().ball = ball.transform;

            match.blueShielder1 = Player<BlueShielder1, BlueSheilderdirection1, BlueShield, Blue1>(-2.27f, -3.76f, false, ball);
            match.blueShielder2 = Player<BlueShielder2, BlueSheilderdirection2, BlueShield1, Blue2>(2.27f, -3.76f, false, ball);
            match.redShielder1 = Player<RedShielder1, RedShielderdirection1, RedShield, Red1>(2.27f, 3.76f, true, ball);
            match.redShielder2 = Player<RedShielder2, RedShielderdirection2, RedShield1, Red2>(-2.27f, 3.76f, true, ball);

            UIButton<football_isMenu>(null, 1000f, 1900f);
            GameObject menu = Panel<football_Menu>(-440f, 1000f);
            UIButton<football_Menu_togame>(menu, 0f, 100f);
            UIButton<Menu_restart>(menu, 0f, 0f);
            UIButton<Menu_quit>(menu, 0f, -100f);
        }

        /// <summary>
        /// A player at its kick-off place, with its catch zone in front, the place a shot leaves from
        /// beyond it, and the button that steers it (below it for blue, above it for red).
        /// </summary>
        static Transform Player<TPlayer, TStick, TZone, TButton>(float x, float y, bool red, GameObject ball)
            where TPlayer : MonoBehaviour, new() where TStick : MonoBehaviour, new()
            where TZone : MonoBehaviour, new() where TButton : MonoBehaviour, IPointerDownHandler, new()
        {
            GameObject player = Piece<TPlayer, TStick>("Player", x, y, red);
            TPlayer script = player.GetComponent<TPlayer>();
            Wire(script, "footBall", ball);
            Wire(script, "BallSpawn", Child(player, "BallSpawn", 0f, 1f).transform);
            GameObject zone = Child(player, typeof(TZone).Name, 0f, 0.5f);
            Circle(zone, 0.25f, true);
            zone.AddComponent<AudioSource>();
            zone.AddComponent<TZone>();
            Face(player, red);

            GameObject button = Make(typeof(TButton).Name, x, red ? 6f : -6f);
            button.AddComponent<AudioSource>();
            Wire(button.AddComponent<TButton>(), "Shielder", player);
            return player.transform;
        }
    }
}

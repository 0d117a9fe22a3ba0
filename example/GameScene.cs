// The host's builder of "Game", the battle. The board spans game's bounds, x -3.2..3.2 and
// y -5.9..12.5, with its middle line at y 3.3. Blue stands at the bottom facing up; red mirrors it
// at the top, facing down.
using UnityEngine;

namespace Example
{
    public static partial class Scenes
    {
        /// <summary>
        /// Red's rows are the blue rows mirrored through this line, and Obstacles sets its three
        /// obstacles on it, so changing it moves both the red side and the obstacles.
        /// </summary>
        const float Middle = 3.3f;

        /// <summary>
        /// Builds the board, the map, the camera, the menu and eighteen pieces, nine a side; the
        /// one explosion prefab made first is handed to the board, every sword and both bows.
        /// </summary>
        static void BuildGame()
        {
            GameObject explosion = Effect("explosion", 1f);
            // The board sits at z 1, one unit farther from the camera at z -14 than the pieces at
            // z 0, and its solid circle of radius 10 gives game a collider to be clicked.
            GameObject board = Make("game", 0f, Middle, 1f);
            Circle(board, 10f);
            board.AddComponent<game>().explosion = explosion;

            Map map = Make("Map", 0f, 0f).AddComponent<Map>();
            // Tags pair with x -2, 0 and 2 in order, so normalMap has walls in the outer lanes and
            // a river in the kings' lane, and desertMap the reverse.
            map.normalMap = Obstacles("normalMap", "wall", "river", "wall");
            map.desertMap = Obstacles("desertMap", "river", "wall", "river");
            map.Spot = GameObject.Prefab("Spot");

            GameObject view = Make("Camera", 0f, 0f, -14f);
            view.AddComponent<Rigidbody2D>();
            view.AddComponent<Camera>();

            UIButton<Menu_Btn>(null, 1000f, 1900f);
            // The three menu buttons are children of the panel, placed 100 apart relative to it,
            // so they move with it when it slides; Menu_Btn stands apart from it.
            GameObject menu = Panel<Menu>(550f, 1908f);
            UIButton<Menu_togame>(menu, 0f, 100f);
            UIButton<Menu_restart>(menu, 0f, 0f);
            UIButton<Menu_quit>(menu, 0f, -100f);

            // Blue soldiers stand in the front row at y -2 and the other five pieces in the back
            // row at y -4, with x from -2.6 to 2.6, inside MoveX.
            const float front = -2f, back = -4f;
            Soldier<BlueSodlier, Bluedirection, BlueSword>(-2f, front, false, explosion);
            Soldier<BlueSodlier1, Bluedirection1, BlueSword1>(-0.65f, front, false, explosion);
            Soldier<BlueSodlier2, Bluedirection2, BlueSword2>(0.65f, front, false, explosion);
            Soldier<BlueSodlier3, Bluedirection3, BlueSword3>(2f, front, false, explosion);
            Archer<BlueArcher, BlueArcherdirection, BlueArcherMove, BlueArcherShoot, BlueBow>(-2.6f, back, false, explosion);
            Rider<BlueRider, BlueRiderdirection, BlueRiderSword>(-1.3f, back, false, explosion);
            King<BlueKing, BlueKingdirection>(0f, back, false);
            Soldier<BlueAssasion, BlueAssasiondirection, BlueAssasionSword>(1.3f, back, false, explosion, true);
            Shielder<BlueShielder, BlueShielderdirection>(2.6f, back, false);

            // Red mirrors blue through the point (0, Middle): y becomes 6.6 - y, so front is 8.6
            // and back 10.6, and x changes sign, so RedSodlier at x 2 faces BlueSodlier at x -2;
            // this matches the half turn that Face gives red pieces.
            const float redFront = 2f * Middle - front, redBack = 2f * Middle - back;
            Soldier<RedSodlier, Reddirection, RedSword>(2f, redFront, true, explosion);
            Soldier<RedSodlier1, Reddirection1, RedSword1>(0.65f, redFront, true, explosion);
            Soldier<RedSodlier2, Reddirection2, RedSword2>(-0.65f, redFront, true, explosion);
            Soldier<RedSodlier3, Reddirection3, RedSword3>(-2f, redFront, true, explosion);
            Archer<RedArcher, RedArcherdirection, RedArcherMove, RedArcherShoot, RedBow>(2.6f, redBack, true, explosion);
            Rider<RedRider, RedRiderdirection, RedRiderSword>(1.3f, redBack, true, explosion);
            King<RedKing, RedKingdirection>(0f, redBack, true);
            Soldier<RedAssasion, RedAssasiondirection, RedAssasionSword>(-1.3f, redBack, true, explosion, true);
            Shielder<RedShielder, RedShielderdirection>(-2.6f, redBack, true);
        }

        /// <summary>
        /// A map prefab: three trigger obstacles across the middle line, at x -2 and 2 (in the outer
        /// soldiers' lanes) and 0 (in the kings' lane); the other pieces' lanes are open.
        /// </summary>
        static GameObject Obstacles(string name, params string[] tags)
        {
            GameObject map = GameObject.Prefab(name);
            float[] xs = { -2f, 0f, 2f };
            // Tags pair with xs by index, so a map takes at most three tags; each obstacle is
            // tagged with its own name, which is also its object name.
            for (int n = 0; n < tags.Length; n++)
            {
                GameObject obstacle = Child(map, tags[n], xs[n], Middle);
                obstacle.tag = tags[n];
                Circle(obstacle, 0.25f, true);
            }
            return map;
        }

        /// <summary>A piece named as its script, tagged by side and kind, with its pointer prefab.</summary>
        static GameObject Piece<TPiece, TStick>(string kind, float x, float y, bool red, bool animated = true)
            where TPiece : MonoBehaviour, new() where TStick : MonoBehaviour, new()
        {
            // The tag joins side and kind, as "RedRider" for a red Rider; soldiers, assassins,
            // archers and shielders all pass "Player", so only kings and riders get a tag of their
            // own.
            GameObject piece = Make(typeof(TPiece).Name, x, y);
            piece.tag = (red ? "Red" : "Blue") + kind;
            Circle(piece, 0.3f);
            piece.AddComponent<Rigidbody2D>();
            piece.AddComponent<AudioSource>();
            // Kings, riders and shielders keep the default and get an Animator; soldiers other
            // than the assassin, archers and the tutorial soldiers pass false.
            if (animated)
            {
                piece.AddComponent<Animator>();
            }
            TPiece script = piece.AddComponent<TPiece>();
            // Every piece script must declare public fields Self, Spawn and stick, or Wire throws;
            // stick gets a new pointer prefab for each piece, not a shared one.
            Wire(script, "Self", piece.transform);
            Wire(script, "Spawn", Child(piece, "Spawn", 0f, 0f).transform);
            Wire(script, "stick", Pointer<TStick>());
            return piece;
        }

        /// <summary>Red pieces face down the board; children turn with them.</summary>
        static void Face(GameObject piece, bool red)
        {
            if (red)
            {
                piece.transform.rotation = Quaternion.Euler(0f, 0f, 180f);
            }
        }

        /// <summary>The sword: a trigger a little ahead of its piece.</summary>
        static void Sword<T>(GameObject piece, GameObject explosion) where T : MonoBehaviour, new()
        {
            // Set 0.35 ahead with radius 0.2, the sword spans 0.15 to 0.55 from the centre,
            // overlapping the body's 0.3 radius and reaching 0.25 beyond it; on a red piece the
            // half turn puts it below, as RedSodlier at y 8.6 has its sword at y 8.25.
            GameObject sword = Child(piece, typeof(T).Name, 0f, 0.35f);
            Circle(sword, 0.2f, true);
            sword.AddComponent<AudioSource>();
            Wire(sword.AddComponent<T>(), "explosion", explosion);
        }

        /// <summary>A soldier, or with an animator the assassin: a piece with a sword.</summary>
        static void Soldier<TPiece, TStick, TSword>(float x, float y, bool red, GameObject explosion, bool animated = false)
            where TPiece : MonoBehaviour, new() where TStick : MonoBehaviour, new() where TSword : MonoBehaviour, new()
        {
            GameObject soldier = Piece<TPiece, TStick>("Player", x, y, red, animated);
            Sword<TSword>(soldier, explosion);
            Face(soldier, red);
        }

        static void Rider<TPiece, TStick, TSword>(float x, float y, bool red, GameObject explosion)
            where TPiece : MonoBehaviour, new() where TStick : MonoBehaviour, new() where TSword : MonoBehaviour, new()
        {
            GameObject rider = Piece<TPiece, TStick>("Rider", x, y, red);
            // The heart is 0.4 behind the centre, on the side away from the sword, and is wired as
            // the object itself, not its transform, so the script's heart field must take a
            // GameObject.
            Wire(rider.GetComponent<TPiece>(), "heart", Child(rider, "heart", 0f, -0.4f));
            Sword<TSword>(rider, explosion);
            Face(rider, red);
        }

        static void King<TPiece, TStick>(float x, float y, bool red)
            where TPiece : MonoBehaviour, new() where TStick : MonoBehaviour, new()
        {
            GameObject king = Piece<TPiece, TStick>("King", x, y, red);
            // The king has two hearts side by side, 0.15 left and right of centre and 0.4 behind
            // it, and no sword.
            Wire(king.GetComponent<TPiece>(), "heart", Child(king, "heart", -0.15f, -0.4f));
            Wire(king.GetComponent<TPiece>(), "heart1", Child(king, "heart1", 0.15f, -0.4f));
            Face(king, red);
        }

        /// <summary>The shielder's shield: a trigger ahead of it, tagged by side, that stops the other side's dashes and arrows.</summary>
        static void Shielder<TPiece, TStick>(float x, float y, bool red)
            where TPiece : MonoBehaviour, new() where TStick : MonoBehaviour, new()
        {
            GameObject shielder = Piece<TPiece, TStick>("Player", x, y, red);
            // The shield, 0.55 ahead with radius 0.3, spans 0.25 to 0.85 from the centre; it gets
            // no script of its own, only its tag.
            GameObject shield = Child(shielder, "Shield", 0f, 0.55f);
            shield.tag = red ? "RedShield" : "BlueShield";
            Circle(shield, 0.3f, true);
            Face(shielder, red);
        }

        static void Archer<TPiece, TStick, TMove, TShoot, TBow>(float x, float y, bool red, GameObject explosion)
            where TPiece : MonoBehaviour, new() where TStick : MonoBehaviour, new()
            where TMove : MonoBehaviour, new() where TShoot : MonoBehaviour, new() where TBow : MonoBehaviour, new()
        {
            // Archers get no animator; MoveSpawn and ShootSpawn sit 0.6 to the left and right, 0.5
            // ahead, and the two option prefabs are built anew for each archer.
            GameObject archer = Piece<TPiece, TStick>("Player", x, y, red, false);
            TPiece script = archer.GetComponent<TPiece>();
            Wire(script, "MoveSpawn", Child(archer, "MoveSpawn", -0.6f, 0.5f).transform);
            Wire(script, "ShootSpawn", Child(archer, "ShootSpawn", 0.6f, 0.5f).transform);
            Wire(script, "Move", Option<TMove>());
            Wire(script, "Shoot", Option<TShoot>());
            Wire(script, "audios", Clips("move", "bow"));
            // The arrow prefab is not a child of the archer, so Face does not turn it; it carries
            // its own body, trail and Direction child 0.5 ahead, and sound clips apart from the
            // archer's.
            GameObject bow = GameObject.Prefab(typeof(TBow).Name);
            Circle(bow, 0.15f, true);
            bow.AddComponent<Rigidbody2D>();
            bow.AddComponent<AudioSource>();
            TBow arrow = bow.AddComponent<TBow>();
            Wire(arrow, "explosion", explosion);
            Wire(arrow, "Direction", Child(bow, "Direction", 0f, 0.5f).transform);
            Wire(arrow, "Trail", bow.AddComponent<TrailRenderer>());
            Wire(arrow, "audios", Clips("draw", "release"));
            Wire(script, "Bow", bow);
            Face(archer, red);
        }

        /// <summary>An archer's Move or Shoot option: a prefab to click.</summary>
        static GameObject Option<T>() where T : MonoBehaviour, new()
        {
            GameObject option = GameObject.Prefab(typeof(T).Name);
            Circle(option, 0.25f, true);
            option.AddComponent<T>();
            return option;
        }
    }
}

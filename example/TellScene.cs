// The host's builder of "Tell", the tutorial: two blue soldiers to move, two red soldiers to kill.
using UnityEngine;

namespace Example
{
    public static partial class Scenes
    {
        static void BuildTell()
        {
            GameObject explosion = Effect("explosion", 1f);
            // One Touch prefab is shared by Learn and both soldiers.
            GameObject touch = GameObject.Prefab("Touch");
            touch.AddComponent<DestroyTouch>();

            // Like the battle's board, a solid circle of radius 10 at z 1.
            GameObject board = Make("Learn", 0f, 0f, 1f);
            Circle(board, 10f);
            board.AddComponent<AudioSource>();
            Learn learn = board.AddComponent<Learn>();
            learn.Steptext = Label("Steptext", 0f, 5f);
            learn.Touch = touch;
            learn.Victory = Effect("Victory", 3f);
            learn.VictorySpawn = Make("VictorySpawn", 0f, 3f).transform;

            // The first soldier's TouchSpawn, at local (0.4, -0.5), is also Learn's, so both spawn
            // Touch at (0.4, -3.2) while the soldier stands at its start.
            GameObject first = LearnSoldier<BlueSodlierLearn, direction, SwordLearn>(0f, -2.7f, explosion);
            BlueSodlierLearn soldier = first.GetComponent<BlueSodlierLearn>();
            soldier.Touch = touch;
            soldier.TouchSpawn = Child(first, "TouchSpawn", 0.4f, -0.5f).transform;
            learn.TouchSpawn = soldier.TouchSpawn;
            // The second soldier's spawn goes in its own TouchSpawn1 field and is not given to
            // Learn.
            GameObject second = LearnSoldier<BlueSodlierLearn1, direction1, SwordLearn1>(-1.5f, -0.8f, explosion);
            BlueSodlierLearn1 soldier1 = second.GetComponent<BlueSodlierLearn1>();
            soldier1.Touch = touch;
            soldier1.TouchSpawn1 = Child(second, "TouchSpawn1", 0.4f, -0.5f).transform;

            // The nearer red soldier stands in the first soldier's lane, the other in the second's.
            foreach ((string name, float x, float y) in new[] { ("RedSodlier", 0f, 1.5f), ("RedSodlier1", -1.5f, 3.2f) })
            {
                // The red soldiers are bare targets: no script, body or sword, only their tag, a
                // solid circle and a half turn to face down.
                GameObject enemy = Make(name, x, y);
                enemy.tag = "RedPlayer";
                Circle(enemy, 0.3f);
                enemy.transform.rotation = Quaternion.Euler(0f, 0f, 180f);
            }

            UIButton<LearnMene_btn>(null, 1000f, 1900f);
            // The tutorial's panel holds two buttons, 100 above and below its centre, and no
            // restart button.
            GameObject menu = Panel<LearnMenu>(550f, 1830f);
            UIButton<Learn_toGame>(menu, 0f, 100f);
            UIButton<Menu_quit>(menu, 0f, -100f);
        }

        static GameObject LearnSoldier<TPiece, TStick, TSword>(float x, float y, GameObject explosion)
            where TPiece : MonoBehaviour, new() where TStick : MonoBehaviour, new() where TSword : MonoBehaviour, new()
        {
            // Blue and unanimated, and never passed to Face, so it keeps its own rotation; the
            // object is returned for the caller to wire.
            GameObject soldier = Piece<TPiece, TStick>("Player", x, y, false, false);
            Sword<TSword>(soldier, explosion);
            return soldier;
        }
    }
}

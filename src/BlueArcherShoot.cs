/*
 * Shoot option: a press puts the archer in shoot mode, advances its click stage to 1 and spawns
 * the bow at its Spawn.
 */
using UnityEngine;

public class BlueArcherShoot : MonoBehaviour
{
    public static BlueArcherShoot instance;

    void Awake()
    {
        instance = this;
    }
    void Start()
    {
    }
    private void OnMouseDown()
    {
        BlueArcher.instance.ArcherShoot = true;
        BlueArcher.instance.ArcherMove = false;
        BlueArcher.instance.i++;
        Instantiate(BlueArcher.instance.Bow, BlueArcher.instance.Spawn.position, BlueArcher.instance.Spawn.rotation);
    }
    void Update()
    {
        // An option taken (1) or a reset (-1) removes this button.
        if (BlueArcher.instance.i == 1 || BlueArcher.instance.i == -1)
        {
            Destroy(this.gameObject);
        }
    }
}

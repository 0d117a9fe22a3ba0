/*
 * Move option: a press puts the archer in move mode, advances its click stage to 1 and spawns the
 * aim stick at its Spawn.
 */
using UnityEngine;

public class BlueArcherMove : MonoBehaviour
{
    public static BlueArcherMove instance;
    void Awake()
    {
        instance = this;
    }
    void Start()
    {
    }
    private void OnMouseDown()
    {
        BlueArcher.instance.ArcherMove = true;
        BlueArcher.instance.ArcherShoot = false;
        BlueArcher.instance.i++;
        Instantiate(BlueArcher.instance.stick,BlueArcher.instance.Spawn.position, BlueArcher.instance.Spawn.rotation);
    }
    void Update()
    {
        // An option taken (1) or a reset (-1) removes this button.
        if(BlueArcher.instance.i == 1 || BlueArcher.instance.i == -1)
        {
            Destroy(this.gameObject);
        }
    }
}

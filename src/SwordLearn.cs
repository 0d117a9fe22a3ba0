/*
 * Target trigger for the first tutorial lesson: a collider tagged RedPlayer entering it plays a
 * sound, spawns the explosion here, destroys that object and sets hurt, which the tutorial
 * soldiers, Learn and the touch prompt all read.
 */
using UnityEngine;

public class SwordLearn : MonoBehaviour
{
    public static SwordLearn instance;
    public GameObject explosion;
    public bool hurt;
    private void Awake()
    {
        instance = this;
    }
    void Start()
    {
        hurt = false;
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "RedPlayer")
        {
           GetComponent<AudioSource>().Play();
            Instantiate(explosion, transform.position, transform.rotation);
            Destroy(collision.gameObject);
            hurt = true;
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}

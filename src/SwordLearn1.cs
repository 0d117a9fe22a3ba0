/*
 * Target trigger for the second lesson, built like SwordLearn; its hurt flag is what Learn and
 * LearnMenu take as the end of the tutorial, showing the final text and moving the menu panel.
 */
using UnityEngine;

public class SwordLearn1 : MonoBehaviour
{
    public static SwordLearn1 instance;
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

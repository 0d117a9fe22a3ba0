/*
 * Button handler: a click sets LearnMenu's disMenu so the panel slides back up, and plays the
 * button's sound.
 */
using UnityEngine;
using UnityEngine.UI;

public class Learn_toGame : MonoBehaviour
{
    void Start()
    {
        GetComponent<Button>().onClick.AddListener(OnClick);
    }
    private void OnClick()
    {
        LearnMenu.instance.disMenu = true;
        GetComponent<AudioSource>().Play();
    }

    // Update is called once per frame
    void Update()
    {

    }
}

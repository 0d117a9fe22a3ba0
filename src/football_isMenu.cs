/*
 * Button handler: a click sets football_Menu's isMenu so the panel slides right, and plays the
 * button's sound.
 */
using UnityEngine;
using UnityEngine.UI;

public class football_isMenu : MonoBehaviour
{
    void Start()
    {
        GetComponent<Button>().onClick.AddListener(OnClick);
    }
    private void OnClick()
    {
        football_Menu.instance.isMenu = true;
        GetComponent<AudioSource>().Play();
    }

    // Update is called once per frame
    void Update()
    {

    }
}

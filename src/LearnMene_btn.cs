/*
 * Button handler: a click sets LearnMenu's isMenu so the panel slides down for 0.34 s, and plays
 * the button's sound.
 */
using UnityEngine;
using UnityEngine.UI;

public class LearnMene_btn : MonoBehaviour
{
    void Start()
    {
        GetComponent<Button>().onClick.AddListener(OnClick);
    }
    private void OnClick()
    {
        LearnMenu.instance.isMenu = true;
        GetComponent<AudioSource>().Play();
    }

    // Update is called once per frame
    void Update()
    {

    }
}

/*
 * Button handler: a click sets football_Menu's disMenu so the panel slides left at 3000 units a
 * second for 0.33 s, and plays the button's sound.
 */
using UnityEngine;
using UnityEngine.UI;

public class football_Menu_togame : MonoBehaviour
{
    void Start()
    {
        GetComponent<Button>().onClick.AddListener(OnClick);
    }
    private void OnClick()
    {
        football_Menu.instance.disMenu = true;
        GetComponent<AudioSource>().Play();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}

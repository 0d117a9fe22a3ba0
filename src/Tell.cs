using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Tell : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }
    private void OnMouseDown()
    {
        StartCoroutine(LoadLevel());
        GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Starts the transition animation and waits 1 s for it to play before the scene switch
    /// replaces this scene.
    /// </summary>
    IEnumerator LoadLevel()
    {
        LevelLoader.instance.anim.SetTrigger("Start");
        yield return new WaitForSeconds(1f);
        SceneManager.LoadScene("Tell");
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}

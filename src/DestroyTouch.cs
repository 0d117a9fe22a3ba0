using UnityEngine;

/// <summary>
/// Removes the touch hint once the soldier it points at has launched.
/// </summary>
public class DestroyTouch : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // && binds tighter than ||, so this reads as (first soldier launched and no kill yet) or
        // (second soldier launched).
        if (BlueSodlierLearn.instance.Sodliermove == false &&SwordLearn.instance.hurt == false 
            || BlueSodlierLearn1.instance.Sodliermove == false)
        {
            Destroy(this.gameObject);
        }
     }
}

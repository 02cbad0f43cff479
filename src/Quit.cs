/*
 * On Android, quits the app while Escape is held, once more than 0.1 seconds have passed since
 * Start.
 */
using UnityEngine;

[System.Serializable]
public class Quit : MonoBehaviour
{

    private float timer;

    public Quit()
    {
    }

    public virtual void Start()
    {
        timer = 0;
    }

    public virtual void Update()
    {
        // Accumulates elapsed seconds and is never reset after Start.
        timer += Time.deltaTime;
        if (timer > 0.1f && Application.platform == RuntimePlatform.Android)
        {
           if (Input.GetKey(KeyCode.Escape))
                Application.Quit();
        }
    }
}

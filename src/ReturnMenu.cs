/*
 * On Android, loads the scene named Title while Escape is held, checked every frame with no delay.
 */
using UnityEngine;

[System.Serializable]
public class ReturnMenu : MonoBehaviour
{

    public ReturnMenu()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            if (Input.GetKey(KeyCode.Escape))
                Application.LoadLevel("Title");
        }
    }
}

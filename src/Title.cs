using UnityEngine;

[System.Serializable]
public class Title : MonoBehaviour
{
    public GUISkin skin;
    public GUISkin skin2;
    private int sw;
    private int sh;

    public virtual void Start()
    {
        // Screen size is read once at start, so later resolution or orientation changes are
        // not picked up.
        sw = Screen.width;
        sh = Screen.height;
    }

    public virtual void OnGUI()
    {
        GUI.skin = skin;
        // Both buttons are sh/3 wide and sh/8 tall, centred horizontally; the second starts sh/24
        // below centre.
        if (GUI.Button(new Rect(sw / 2 - sh / 6, sh / 2 - sh / 8, sh / 3, sh / 8), "", "Button"))
            Application.LoadLevel("Main");
        GUI.skin = skin2;
        if (GUI.Button(new Rect(sw / 2 - sh / 6, sh / 2 + sh / 24, sh / 3, sh / 8), "", "Button"))
            Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample%20Developer");

    }
}

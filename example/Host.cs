// Plays the engine's part: runs a frame for each line of input and prints what it did.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Host
{
    /// <summary>
    /// The current scene's behaviours. Load replaces them, and Call visits them in array order.
    /// </summary>
    static MonoBehaviour[] scripts;

    public static void Main() => Run(Console.In, Console.Out);

    /// <summary>
    /// Each input line is one frame, except "put tag x y", which only adds a tagged object at (x,
    /// y, 0). The static engine fields are reset first because they survive from one Run call to
    /// the next.
    /// </summary>
    public static void Run(TextReader input, TextWriter output, RuntimePlatform platform = RuntimePlatform.Android)
    {
        // Float parsing and the "0.##" output then use a dot whatever the machine's culture is.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Screen.width = 600;
        Screen.height = 1000;
        Time.deltaTime = 1 / 30f;
        Application.platform = platform;
        Application.quit = false;
        Load("Title");
        // Stops at the end of the input, or once a script has called Application.Quit.
        for (string line; !Application.quit && (line = input.ReadLine()) != null;)
        {
            string[] w = line.Split(' ');
            if (w[0] == "put")
            {
                new GameObject { tag = w[1] }.transform.position = new Vector3(float.Parse(w[2]), float.Parse(w[3]), 0);
                continue;
            }
            Input.escapeHeld = line == "back";
            // "began 200 500; began 400 500" gives two touches. An empty line or "back" gives
            // none.
            Input.touches = line is "" or "back" ? new Touch[0] : line.Split(';').Select(Finger).ToArray();
            // Cleared before every frame, so only this frame's requests are printed.
            Application.requestedLevel = Application.openedURL = null;
            // Positions are paired by list index, so a move is printed only for objects whose
            // position changed during this frame's Update or OnGUI.
            Vector3[] before = Physics.objects.Select(o => o.transform.position).ToArray();
            Call("Update");
            Call("OnGUI");
            foreach (Transform t in Physics.objects.Select(o => o.transform).Where((t, i) => t.position != before[i]))
                output.WriteLine($"{t.gameObject.tag} to {t.position.x:0.##} {t.position.y:0.##} {t.position.z:0.##}");
            if (Application.openedURL != null)
                output.WriteLine("open " + Application.openedURL);
            // A quit wins over a level load made in the same frame.
            if (Application.quit)
                output.WriteLine("quit");
            else if (Application.requestedLevel != null)
            {
                output.WriteLine("load " + Application.requestedLevel);
                Load(Application.requestedLevel);
            }
        }
    }

    static Touch Finger(string text)
    {
        // Trim removes the space after a ';'. Numbers left out become 0, so "ended 0 0" has a zero
        // delta. The phase is parsed ignoring case, so "moved" gives Moved.
        string[] w = text.Trim().Split(' ');
        float N(int i) => i < w.Length ? float.Parse(w[i]) : 0;
        return new Touch(Enum.Parse<TouchPhase>(w[0], true), new Vector2(N(1), N(2)), new Vector2(N(3), N(4)));
    }

    /// <summary>
    /// Clearing objects drops everything placed with "put". "Title" gets Title and Quit, and any
    /// other name gets shobon and ReturnMenu.
    /// </summary>
    static void Load(string scene)
    {
        Physics.objects.Clear();
        scripts = scene == "Title"
            ? new MonoBehaviour[] { new Title(), new Quit() }
            : new MonoBehaviour[] { new shobon(), new ReturnMenu() };
        Call("Start");
    }

    /// <summary>
    /// Type.GetMethod(string) only finds public methods, and scripts without one are skipped.
    /// </summary>
    static void Call(string message)
    {
        foreach (MonoBehaviour script in scripts)
            script.GetType().GetMethod(message)?.Invoke(script, null);
    }
}

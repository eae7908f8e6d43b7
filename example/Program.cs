// The Unity host's part: starts the splash scene, builds the game scene on each load, runs frames and passes
// on the player's typed commands (see README). An optional argument sets the activity's getStatus answer.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Each frame the host runs advances the engine by this many seconds, so 20 frames make one
    /// second.
    /// </summary>
    const float FrameLength = 0.05f;

    public static void Main(string[] args)
    {
        if (args.Length > 0)
        {
            // A non-numeric argument makes int.Parse throw before any scene is built.
            MainActivity.status = int.Parse(args[0]);
        }
        // Every requested scene name, the splash's included, rebuilds the game scene, because the
        // lambda ignores sceneName.
        Engine.sceneLoader = sceneName => Scene.Game();
        Scene.Splash();
        string line;
        // Reading stops at the end of input or once the activity's exit call sets quitting.
        while (!MainActivity.quitting && (line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            Console.WriteLine("> " + line);
            // The second word serves both as the name of the object looked up and as the key or
            // seconds argument; a frame follows only when Run returns true.
            if (Run(words.FirstOrDefault(), GameObject.Find(words.ElementAtOrDefault(1)), words.ElementAtOrDefault(1), words.ElementAtOrDefault(2)))
            {
                Engine.Frame(FrameLength);
            }
        }
    }

    // Does one command; true where a frame follows, as the player's tap, key or animation event comes in one.
    static bool Run(string command, GameObject target, string argument, string method)
    {
        switch (command)
        {
            // Matches only when the named object is active in the hierarchy and has a Button;
            // otherwise control leaves the switch and reaches the message below.
            case "click" when target?.GetComponent<Button>() is Button button:
                button.onClick.Invoke();
                return true;
            case "key" when Enum.TryParse(argument, out KeyCode key):
                Engine.Press(key);
                return true;
            case "wait" when float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds):
                // Runs seconds/0.05 frames, rounded to a whole number, so wait 1 gives 20 frames
                // and wait 0.01 gives none; it returns false because its frames have already run.
                for (int frame = 0; frame < Math.Round(seconds / FrameLength); frame++)
                {
                    Engine.Frame(FrameLength);
                }
                return false;
            // Takes the first of these three components that the target has and calls its public
            // method of that name with no parameters; a missing method name looks up "" and finds
            // nothing.
            case "event" when new MonoBehaviour[] { target?.GetComponent<NextAni>(), target?.GetComponent<BGMove>(), target?.GetComponent<MusicManager>() }
                    .FirstOrDefault(behaviour => behaviour != null) is MonoBehaviour animated
                && animated.GetType().GetMethod(method ?? "", Type.EmptyTypes) is MethodInfo call:
                call.Invoke(animated, null);
                return true;
            case "show":
                Show();
                return false;
        }
        Console.WriteLine(command == "click" ? "no button " + argument + " is shown" : "not a command here: click NAME, key Escape|Q, wait SECONDS, event NAME METHOD, show");
        return false;
    }

    static void Show()
    {
        foreach (GameObject shown in Engine.objects.Where(o => o.activeInHierarchy).OrderBy(o => PathOf(o.transform), StringComparer.Ordinal))
        {
            Text text = shown.GetComponent<Text>();
            Console.WriteLine("  " + PathOf(shown.transform) + (text == null ? "" : ": " + text.text));
        }
        AudioSource audio = MusicManager.GetInstance?.audio;
        if (audio != null)
        {
            Console.WriteLine("  music: " + audio.clip?.name + ", playing: " + audio.isPlaying + ", muted: " + audio.mute);
        }
    }

    /// <summary>
    /// Joins names from the root down, such as Canvas/kaishiGO/kaishi.
    /// </summary>
    static string PathOf(Transform transform) => transform.parent == null ? transform.name : PathOf(transform.parent) + "/" + transform.name;
}

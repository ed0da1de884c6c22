// The project's start: does the Unity player's part. It wires the viewer scene as the editor would,
// calls Start once, then runs one frame for each line of standard input, whose words are the
// buttons pressed in that frame, and prints what a person would see.
using System;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;

static class Program
{
    /// <summary>
    /// Each input line counts as one whole second, so after three lines Time.time is 3 and the
    /// printout reads t=3s.
    /// </summary>
    const float FrameTime = 1f;

    static GameObject[] Objects(int count)
    {
        var objects = new GameObject[count];
        for (int i = 0; i < count; i++)
            objects[i] = new GameObject();
        return objects;
    }

    /// <summary>
    /// Gives the 1-based position of the first active object as text; when none is active,
    /// FindIndex returns -1 and this gives "0".
    /// </summary>
    static string Shown(GameObject[] objects)
    {
        return (Array.FindIndex(objects, o => o.activeSelf) + 1).ToString();
    }

    static void Main()
    {
        // Fields are set here as the editor would set them, with one description for each of the
        // three models.
        var info = new InfoManager
        {
            infoScrollView = new GameObject(),
            infoText = new TextMeshProUGUI(),
            modelInfo = new[] { "About model 1", "About model 2", "About model 3" },
        };
        var models = Objects(3);
        var switcher = new ModelSwitcher { models = models, infoManager = info };
        var images = Objects(4);
        var gallery = new ImagePanelController { panel = new GameObject(), images = images };
        var rotator = new RotateObject();
        var scenes = new SceneSwitcher();
        var quit = new QuitApplication();
        // Start and Update run on the scripts in this order.
        MonoBehaviour[] scripts = { info, switcher, gallery, rotator, new IdleSceneSwitcher(), scenes, quit };
        Run(scripts, "Start");

        string line;
        // The quit check comes before each read, so the frame with "quit" still updates and
        // prints, and then no further line is read.
        while (!Application.quitRequested && (line = Console.ReadLine()) != null)
        {
            // Empty entries are dropped, so a blank line is a frame with nothing pressed.
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            foreach (string word in words)
            {
                switch (word)
                {
                    case "next": switcher.SwitchToNextModel(); break;
                    case "info": info.ToggleInfo(); break;
                    case "gallery": gallery.TogglePanel(); break;
                    case "nextimage": gallery.NextImage(); break;
                    case "previmage": gallery.PreviousImage(); break;
                    case "leftdown": rotator.OnPointerDownRotateLeft(); break;
                    case "leftup": rotator.OnPointerUpRotateLeft(); break;
                    case "rightdown": rotator.OnPointerDownRotateRight(); break;
                    case "rightup": rotator.OnPointerUpRotateRight(); break;
                    case "quit": quit.Quit(); break;
                    default:
                        // A word such as "scene:Gallery" passes "Gallery" to SwitchScene; unknown
                        // words are reported and the frame still runs.
                        if (word.StartsWith("scene:"))
                            scenes.SwitchScene(word.Substring("scene:".Length));
                        else
                            Console.Error.WriteLine("Unknown word: " + word);
                        break;
                }
            }
            // This is true when the line has any word, even an unknown one, and it is set before
            // Update so the idle countdown sees it in the same frame.
            Input.anyKeyDown = words.Length > 0;
            Time.deltaTime = FrameTime;
            // The clock moves on only after this frame's buttons are handled, so a time check
            // inside a handler sees the previous frame's time.
            Time.time += FrameTime;
            Run(scripts, "Update");

            Console.WriteLine("t={0}s model {1}: {2} | gallery: {3} | angle {4} | scene: {5}",
                Time.time, Shown(models),
                info.infoScrollView.activeSelf ? info.infoText.text : "description hidden",
                gallery.panel.activeSelf ? "image " + Shown(images) : "hidden",
                rotator.transform.eulerAngles.y, SceneManager.lastRequestedScene ?? "none");
        }
    }

    // Unity calls Start and Update by name on each script that has them.
    static void Run(MonoBehaviour[] scripts, string method)
    {
        // Only non-public instance methods are found; a script without the method is skipped by
        // the null-conditional call.
        foreach (var script in scripts)
            script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(script, null);
    }
}

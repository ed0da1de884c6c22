/*
 * Checks each script on its own by building its objects by hand and calling its private Start and
 * Update through reflection, as the player does. Before each call a test sets the static Input,
 * Time and SceneManager values that the script reads, then asserts on active flags, text, angles
 * or the requested scene. Tests run one at a time because those static values carry over from one
 * test to the next.
 */
using System;
using System.IO;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The stand-in's Input, Time, SceneManager and Application are static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ScriptTests
{
    // Unity calls Start and Update by name, private as they are; so do the tests.
    static void Call(object script, string method)
    {
        // There is no null check here, so a script without the named method throws and fails the
        // test.
        script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(script, null);
    }

    static GameObject[] Objects(int count)
    {
        var objects = new GameObject[count];
        for (int i = 0; i < count; i++)
            objects[i] = new GameObject();
        return objects;
    }

    /// <summary>
    /// Returns each object's active flag in array order, so a whole arrangement can be compared in
    /// one assertion.
    /// </summary>
    static bool[] Shown(GameObject[] objects)
    {
        return Array.ConvertAll(objects, o => o.activeSelf);
    }

    /// <summary>
    /// With no arguments this gives an empty modelInfo array.
    /// </summary>
    static InfoManager Info(params string[] texts)
    {
        return new InfoManager { infoScrollView = new GameObject(), infoText = new TextMeshProUGUI(), modelInfo = texts };
    }

    [Fact]
    public void NextModelWrapsAndTheDescriptionFollows()
    {
        var info = Info("first", "second", "third");
        var models = Objects(3);
        var switcher = new ModelSwitcher { models = models, infoManager = info };
        Call(info, "Start");
        Call(switcher, "Start");
        // After Start only the first model is active and the description holds the first text.
        Assert.Equal(new[] { true, false, false }, Shown(models));
        Assert.Equal("first", info.infoText.text);

        switcher.SwitchToNextModel();
        Assert.Equal(new[] { false, true, false }, Shown(models));
        Assert.Equal("second", info.infoText.text);

        // From model 2, two more switches go to model 3 and then wrap back to model 1.
        switcher.SwitchToNextModel();
        switcher.SwitchToNextModel();
        Assert.Equal(new[] { true, false, false }, Shown(models));
        Assert.Equal("first", info.infoText.text);
    }

    [Fact]
    public void EmptyOrMissingModelsLogAnErrorAndTheOthersStillSwitch()
    {
        var errors = new StringWriter();
        // Standard error is captured so the test can see whether LogError wrote anything.
        Console.SetError(errors);
        Call(new ModelSwitcher { models = new GameObject[0], infoManager = Info() }, "Start");
        Assert.NotEmpty(errors.ToString());

        // Cleared so that the next check sees only what the second Start logs.
        errors.GetStringBuilder().Clear();
        var models = new[] { new GameObject(), null, new GameObject() };
        var info = Info("first", "second", "third");
        var switcher = new ModelSwitcher { models = models, infoManager = info };
        Call(switcher, "Start");
        Assert.NotEmpty(errors.ToString());

        // With a null at index 1, two switches from model 1 are expected to leave model 3 active
        // and its text, "third", shown.
        switcher.SwitchToNextModel();
        switcher.SwitchToNextModel();
        Assert.False(models[0].activeSelf);
        Assert.True(models[2].activeSelf);
        Assert.Equal("third", info.infoText.text);
    }

    [Fact]
    public void DescriptionStartsHiddenTogglesAndKeepsItsTextPastTheEnd()
    {
        var info = Info("only");
        Call(info, "Start");
        Assert.False(info.infoScrollView.activeSelf);
        info.ToggleInfo();
        Assert.True(info.infoScrollView.activeSelf);
        info.ToggleInfo();
        Assert.False(info.infoScrollView.activeSelf);

        // With one text, index 1 is past the end, and the text from index 0 is expected to stay.
        info.UpdateInfo(0);
        info.UpdateInfo(1);
        Assert.Equal("only", info.infoText.text);
    }

    [Fact]
    public void GalleryWrapsBothWaysAndIgnoresAToggleWithinTheCooldown()
    {
        var images = Objects(3);
        var gallery = new ImagePanelController { panel = new GameObject(), images = images };
        Call(gallery, "Start");
        Assert.False(gallery.panel.activeSelf);
        Assert.Equal(new[] { true, false, false }, Shown(images));

        // Going back from the first image wraps round to the last one.
        gallery.PreviousImage();
        Assert.Equal(new[] { false, false, true }, Shown(images));
        gallery.NextImage();
        Assert.Equal(new[] { true, false, false }, Shown(images));

        // Time.time is set explicitly because its value carries over from other tests; a second
        // toggle 0.2 s after the first is expected to be ignored, so the panel stays shown.
        Time.time = 1f;
        gallery.TogglePanel();
        Assert.True(gallery.panel.activeSelf);
        Time.time = 1.2f;
        gallery.TogglePanel();
        Assert.True(gallery.panel.activeSelf);
    }

    [Fact]
    public void HeldRotateButtonsTurnAboutTheUpAxisUntilReleased()
    {
        var rotator = new RotateObject();
        // Two frames of 0.5 s reach 100 degrees, so the turn rate is 100 degrees per second; 0.5 ×
        // 100 + 0.5 × 100 = 100.
        Time.deltaTime = 0.5f;
        rotator.OnPointerDownRotateLeft();
        Call(rotator, "Update");
        Call(rotator, "Update");
        Assert.Equal(100f, rotator.transform.eulerAngles.y, 3);

        // After release, another frame leaves the angle unchanged.
        rotator.OnPointerUpRotateLeft();
        Call(rotator, "Update");
        Assert.Equal(100f, rotator.transform.eulerAngles.y, 3);

        // Half a second with the right button held turns 50 degrees the other way, taking 100 down
        // to 50.
        rotator.OnPointerDownRotateRight();
        Call(rotator, "Update");
        Assert.Equal(50f, rotator.transform.eulerAngles.y, 3);
    }

    [Fact]
    public void IdleTimeAsksForTheFirstSceneAndInputRestartsTheCountdown()
    {
        // The scene is reset to null because SceneManager's static value may hold another test's
        // request; at 1 s a frame, 29 frames stay short of the 30 s idle time.
        var idle = new IdleSceneSwitcher { idleTime = 30f };
        SceneManager.lastRequestedScene = null;
        Time.deltaTime = 1f;
        Call(idle, "Start");
        for (int i = 0; i < 29; i++)
            Call(idle, "Update");
        Assert.Null(SceneManager.lastRequestedScene);

        // A frame with any key down restarts the countdown; after it, 28 quiet frames still
        // request nothing, and the 29th requests FirstScene.
        Input.anyKeyDown = true;
        Call(idle, "Update");
        Input.anyKeyDown = false;
        for (int i = 0; i < 28; i++)
            Call(idle, "Update");
        Assert.Null(SceneManager.lastRequestedScene);

        Call(idle, "Update");
        Assert.Equal("FirstScene", SceneManager.lastRequestedScene);
    }

    [Fact]
    public void SceneButtonAsksForTheNamedScene()
    {
        new SceneSwitcher().SwitchScene("Gallery");
        Assert.Equal("Gallery", SceneManager.lastRequestedScene);
    }

    [Fact]
    public void QuitAsksThePlayerToQuit()
    {
        // Reset first, since the static flag may already be set by another test.
        Application.quitRequested = false;
        new QuitApplication().Quit();
        Assert.True(Application.quitRequested);
    }
}

// Shared test helper: each test begins from a cleanly loaded scene holding a GameManager, as GamePlay does,
// and plays the host's part (making objects, running frames, sending trigger messages).
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class SceneTest
{
    protected readonly GameManager manager;

    protected SceneTest()
    {
        Application.LoadLevel("Test");
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        manager = Make("GameManager").AddComponent<GameManager>();
        manager.panelLevelComplete = Make("LevelComplete", null, false);
        manager.panelGameOver = Make("GameOver", null, false);
        Host.Frame(0);
    }

    protected bool Completed { get { return manager.panelLevelComplete.activeSelf; } }

    protected static GameObject Make(string name, GameObject parent = null, bool active = true, string tag = "Untagged")
    {
        GameObject go = new GameObject(name) { tag = tag };
        go.transform.parent = parent ? parent.transform : null;
        go.SetActive(active);
        return go;
    }

    // Sets each GameObject field of the script to a new object, as a scene does: hidden unless named.
    protected static T Fill<T>(T script, params string[] shown) where T : Component
    {
        foreach (FieldInfo f in typeof(T).GetFields())
            if (f.FieldType == typeof(GameObject))
                f.SetValue(script, Make(f.Name, null, Array.IndexOf(shown, f.Name) >= 0));
        return script;
    }

    // Frames of 1/16 s, a step that adds up exactly.
    protected static void Run(float seconds)
    {
        for (float t = 0; t < seconds; t += 0.0625f)
            Host.Frame(0.0625f);
    }

    protected static void Touch(GameObject target, GameObject other)
    {
        target.SendMessage("OnTriggerEnter", other.GetComponent<Collider>() ?? other.AddComponent<BoxCollider>());
    }

    // The dialog box as the scene holds it: shown at the start, hidden once its empty text is typed.
    protected static Text Dialog()
    {
        DialogBox box = Make("Canvas").AddComponent<DialogBox>();
        box.dialogBoxAssign = Make("DialogBox", box.gameObject);
        box.dialogBoxTextAssign = Make("DialogText", box.dialogBoxAssign).AddComponent<Text>();
        box.dialogBoxTextAssign.gameObject.AddComponent<AutoType2>().letterPause = 0;
        Host.Frame(0);
        Run(3.5f);
        return box.dialogBoxTextAssign;
    }

    protected static void Near(Vector3 expected, Vector3 actual)
    {
        Assert.True(Math.Abs(expected.x - actual.x) + Math.Abs(expected.y - actual.y) + Math.Abs(expected.z - actual.z) < 0.001f,
            "expected " + expected + ", was " + actual);
    }
}

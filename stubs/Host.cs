// The host's part, which Unity's player loop does in the game: runs one frame of the engine stand-in
// (Awake, Start, FixedUpdate, Update, then the coroutines) for the example and the tests.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public static class Host
{
    class Routine
    {
        public IEnumerator body;
        public MonoBehaviour owner;
        public int frame;
        public double until;
    }

    static readonly List<Routine> routines = new List<Routine>();
    static int frameCount;
    static double time;

    public static void Frame(float seconds)
    {
        frameCount++;
        Time.deltaTime = seconds * Time.timeScale;
        time += Time.deltaTime;
        foreach (MonoBehaviour b in Behaviours())
            if (!b.awoken) { b.awoken = true; GameObject.Call(b, "Awake"); }
        foreach (MonoBehaviour b in Behaviours())
            if (b.enabled && !b.started) { b.started = true; GameObject.Call(b, "Start"); }
        foreach (MonoBehaviour b in Behaviours())
            if (b.enabled) GameObject.Call(b, "FixedUpdate");
        foreach (MonoBehaviour b in Behaviours())
            if (b.enabled) GameObject.Call(b, "Update");
        foreach (Routine r in routines.ToArray())
            if (routines.Contains(r) && r.frame < frameCount && time >= r.until) Step(r);
    }

    // The scripts of the loaded scene whose objects are active, read as the frame goes on.
    static IEnumerable<MonoBehaviour> Behaviours()
    {
        foreach (GameObject go in GameObject.scene.ToArray())
            if (go && go.activeInHierarchy)
                foreach (Component c in go.components.ToArray())
                    if (c is MonoBehaviour b && b) yield return b;
    }

    // A coroutine with no owner (a tween) runs until it ends; one with an owner stops when that goes.
    internal static void Run(IEnumerator body, MonoBehaviour owner)
    {
        Step(new Routine { body = body, owner = owner });
    }

    static void Step(Routine r)
    {
        routines.Remove(r);
        if (!r.body.MoveNext() || Stopped(r)) return;
        WaitForSeconds wait = r.body.Current as WaitForSeconds;
        r.frame = frameCount;
        r.until = time + (wait == null ? 0 : wait.seconds);
        routines.Add(r);
    }

    static bool Stopped(Routine r)
    {
        return r.owner != null && !(r.owner && r.owner.gameObject.activeInHierarchy);
    }

    internal static void StopInactive()
    {
        routines.RemoveAll(Stopped);
    }
}

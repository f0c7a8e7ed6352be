// The start: loads Home and runs frames, reading typed commands from standard input
// (tap, call, press, release, wait, show, quit; see README).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Player
{
    public static void Main()
    {
        Start();
        string line;
        while ((line = Console.ReadLine()) != null)
            if (!Execute(line, Console.Out)) return;
        Execute("quit", Console.Out);
    }

    /// <summary>Registers the scenes, loads Home and runs its first frame.</summary>
    public static void Start()
    {
        Scenes.Register();
        Engine.LoadNow("Home");
        Engine.Frame();
    }

    /// <summary>Runs one command; false after quit.</summary>
    public static bool Execute(string line, TextWriter output)
    {
        string[] words = line.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0 || words[0].StartsWith("#")) return true;
        GameObject target = words.Length > 1 && (words[0] == "tap" || words[0] == "call") ? GameObject.Find(words[1]) : null;
        switch (words[0])
        {
            case "tap" when target != null:
                if (Refused(target, output)) return true;
                PointerEventData data = new PointerEventData();
                foreach (IPointerDownHandler h in target.GetComponents<IPointerDownHandler>()) h.OnPointerDown(data);
                foreach (IPointerUpHandler h in target.GetComponents<IPointerUpHandler>()) h.OnPointerUp(data);
                foreach (IPointerClickHandler h in target.GetComponents<IPointerClickHandler>()) h.OnPointerClick(data);
                Step();
                return true;
            case "call" when target != null && words.Length > 2:
                Call(target, words[2], words.Skip(3).ToArray(), output);
                Step();
                return true;
            case "tap":
            case "call":
                output.WriteLine("no active object " + (words.Length > 1 ? words[1] : "named"));
                return true;
            case "press":
                Input.Press(words.Length > 2 ? new Vector3(Number(words[1]), Number(words[2]), 0) : Input.mousePosition);
                Step();
                return true;
            case "release":
                Input.Release();
                Step();
                return true;
            case "wait":
                Engine.Run(words.Length > 1 ? Number(words[1]) : 1);
                return true;
            case "show":
                Show(words.Length > 1 ? words[1] : null, output);
                return true;
            case "quit":
                Engine.Quit();
                return false;
            default:
                output.WriteLine("unknown command: " + words[0]);
                return true;
        }
    }

    // One frame; when it loaded a scene, one more, so that the new scene has started as on screen.
    static void Step()
    {
        int loads = Engine.SceneLoads;
        Engine.Frame();
        if (Engine.SceneLoads != loads) Engine.Frame();
    }

    static float Number(string word) { return float.Parse(word, CultureInfo.InvariantCulture); }


    // A Button that is disabled or not interactable takes no tap or click.
    static bool Refused(GameObject go, TextWriter output)
    {
        Selectable button = go.GetComponents<Selectable>().FirstOrDefault();
        if (button == null || (button.interactable && button.enabled)) return false;
        output.WriteLine(go.name + " is not interactable");
        return true;
    }

    // What a Button's OnClick wired in the scene does: the public method of a script on the
    // object (or of the script the button is wired to) is called.
    static void Call(GameObject go, string method, string[] args, TextWriter output)
    {
        if (Refused(go, output)) return;
        IEnumerable<Component> targets = go.GetComponents<MonoBehaviour>().Cast<Component>();
        if (Scenes.OnClick.TryGetValue(go, out MonoBehaviour wired)) targets = targets.Append(wired);
        targets = targets.Concat(go.GetComponents<Component>());
        foreach (Component c in targets)
        {
            MethodInfo m = c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public)
                .FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length + x.GetParameters().Count(p => p.ParameterType == typeof(PointerEventData)));
            if (m == null) continue;
            Queue<string> given = new Queue<string>(args);
            object[] values = m.GetParameters().Select(p => p.ParameterType == typeof(PointerEventData) ? new PointerEventData() : Convert.ChangeType(given.Dequeue(), p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
            try { m.Invoke(c, values); }
            catch (TargetInvocationException e) { Engine.Errors.Add(e.InnerException); output.WriteLine(method + ": " + e.InnerException); }
            return;
        }
        output.WriteLine(go.name + " has no method " + method);
    }

    /// <summary>Prints each active object (under name) that has a non-empty Text, in hierarchy order.</summary>
    public static void Show(string name, TextWriter output)
    {
        IEnumerable<GameObject> objects = Engine.Objects(true);
        if (name != null)
        {
            GameObject root = GameObject.Find(name);
            if (root == null) { output.WriteLine("no active object " + name); return; }
            objects = objects.Where(go => Under(go.transform, root.transform));
        }
        output.WriteLine("[" + Engine.ActiveScene + "]");
        foreach (GameObject go in objects)
            foreach (Text text in go.GetComponents<Text>())
                if (text.text != "") output.WriteLine(go.name + ": " + text.text);
    }

    static bool Under(Transform t, Transform root)
    {
        for (; t != null; t = t.parent) if (t == root) return true;
        return false;
    }
}

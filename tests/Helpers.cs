using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on an empty scene; these build it and run its frames.</summary>
public abstract class SceneTest
{
    protected SceneTest() { Engine.Reset(); }

    protected static GameObject Go(string name, string tag = "Untagged", float x = 0, float y = 0, float z = 0)
    {
        var go = new GameObject(name) { tag = tag };
        go.transform.position = new Vector3(x, y, z);
        return go;
    }

    /// <summary>An inactive object to clone, tagged with its name so that its clones can be counted.</summary>
    protected static GameObject Prefab(string name)
    {
        var go = Go(name, name);
        go.SetActive(false);
        return go;
    }

    protected static T Add<T>(string name, string tag = "Untagged") where T : Component, new() => Go(name, tag).AddComponent<T>();

    protected static Rigidbody Body(string name) => Prefab(name).AddComponent<Rigidbody>();

    protected static Collider Col(string tag, string name = "Other") => Go(name, tag).AddComponent<BoxCollider>();

    protected static Collision Contact(string tag) => new Collision { collider = Col(tag) };

    /// <summary>A "MainCamera" 20 above the ground looking down: a screen point (x, y) is the ground's (x, z).</summary>
    protected static void TopCamera()
    {
        var cam = Go("Main Camera", "MainCamera", 0, 20, 0);
        cam.transform.rotation = Quaternion.Euler(90, 0, 0);
        cam.AddComponent<Camera>();
    }

    protected static void Click(float x, float y, bool release = false)
    {
        Input.mousePosition = new Vector3(x, y, 0);
        if (release) Input.ReleaseMouse(0); else Input.PressMouse(0);
        Engine.Frame(1 / 60f);
    }

    /// <summary>Sets each unset GameObject field of the component to a new object, and each GameObject[] to one prefab, named as the field.</summary>
    protected static void Fill(Component c)
    {
        foreach (var field in c.GetType().GetFields())
            if (field.FieldType == typeof(GameObject) && field.GetValue(c) == null) field.SetValue(c, Go(field.Name));
            else if (field.FieldType == typeof(GameObject[])) field.SetValue(c, new[] { Prefab(field.Name) });
    }

    protected static void Send(Component target, string message, object value) => target.gameObject.SendMessage(message, value);

    /// <summary>The clip of a sound played since the last call, or null.</summary>
    protected static AudioClip Played()
    {
        var shot = GameObject.Find("One shot audio");
        if (!shot) return null;
        shot.name = "played";
        return shot.GetComponent<AudioSource>().clip;
    }

    protected static int Count(string tag) => GameObject.FindGameObjectsWithTag(tag).Length;

    protected static void Run(float seconds, float step = 1 / 60f)
    {
        for (int i = 0; i < System.Math.Round(seconds / step); i++) Engine.Frame(step);
    }
}

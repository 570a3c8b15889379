using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty scene, fresh engine state and the game's statics at their start values.</summary>
public abstract class SceneTest
{
    // The game's static fields as they start, read before any test changes them.
    static readonly List<(FieldInfo field, object value)> start = typeof(RStatus).Assembly.GetTypes()
        .Where(t => !t.IsGenericTypeDefinition)
        .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(f => !f.IsInitOnly && !f.IsLiteral).Select(f => (f, f.GetValue(null))).ToList();

    protected SceneTest()
    {
        Engine.Reset();
        foreach (var (field, value) in start) field.SetValue(null, value);
    }

    protected static GameObject Obj(string name, GameObject parent = null, bool active = true)
    {
        var o = new GameObject(name);
        if (parent != null) o.transform.parent = parent.transform;
        o.SetActive(active);
        return o;
    }

    // Every live object of that name, inactive ones too.
    protected static IEnumerable<GameObject> Named(string name) =>
        ((List<GameObject>)typeof(Engine).GetField("objects", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null))
            .Where(o => o.name == name).ToList();

    protected static BoxCollider Trigger(GameObject o)
    {
        var c = o.AddComponent<BoxCollider>();
        c.isTrigger = true;
        return c;
    }
}

// What every test shares: a fresh world with the example's scene builders, one test at a time.
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest
{
    /// <summary>The scripts' static fields as a freshly started game holds them.</summary>
    static readonly (FieldInfo field, object value)[] launch = typeof(helicopter_script).Assembly.GetTypes()
        .Where(t => t.Namespace == null && !t.ContainsGenericParameters)
        .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(f => !f.IsLiteral && !f.IsInitOnly).Select(f => (f, f.GetValue(null))).ToArray();

    protected GameTest()
    {
        Host.Reset();
        foreach (var (field, value) in launch) field.SetValue(null, value);
        Scenes.RegisterAll();
    }

    /// <summary>Loads a scene as the player would and runs its first frame.</summary>
    protected static void Load(string scene)
    {
        Host.Load(scene);
        Host.Frame();
    }

    protected static GameObject Find(string name) => GameObject.Find(name);

    /// <summary>A finger touches the lever at this height (0 bottom, 1 top) and lifts.</summary>
    protected static void SetLever(float height)
    {
        GUITexture lever = Find("paka").guiTexture;
        Vector2 centre = Host.Centre(lever);
        Host.Press(new Vector2(centre.x, lever.transform.position.y * Screen.height + lever.pixelInset.y + height * lever.pixelInset.height));
        Host.Frame();
        Host.Lift();
        Host.Frame();
    }
}

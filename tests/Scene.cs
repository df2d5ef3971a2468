// Test helpers: a fresh level on the engine stand-in, objects as a scene would hold them, and time
// that passes only through the stand-in's frames. The engine's state is static, so tests run one at a time.
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Scene
{
    public static void Fresh(string level = "test")
    {
        Application.LoadLevel(level);
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        Application.quitRequested = false;
        Application.openedURL = null;
    }

    public static T Add<T>(string name = "thing") where T : Component, new() => new GameObject(name).AddComponent<T>();

    /// <summary>Adds a script given by its type, for tests that run alike over several scripts.</summary>
    public static MonoBehaviour Add(System.Type type, GameObject thing) =>
        (MonoBehaviour)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(thing, null);

    /// <summary>Runs frames until that much scaled time has passed.</summary>
    public static void Run(float seconds)
    {
        float end = Time.timeSinceLevelLoad + seconds;
        while (Time.timeSinceLevelLoad < end - 0.001f) Host.Frame();
    }

    /// <summary>Gives every Texture and Material field a blank one named as the field, as the scene's kit art is.</summary>
    public static void Art(object script)
    {
        foreach (FieldInfo field in script.GetType().GetFields())
        {
            if (field.FieldType == typeof(Texture)) field.SetValue(script, new Texture { name = field.Name });
            if (field.FieldType == typeof(Material)) field.SetValue(script, new Material { name = field.Name });
        }
    }

    public static bool Playing(GameObject sound) => sound.GetComponent<AudioSource>().isPlaying;

    public static bool Playing(Component sound) => Playing(sound.gameObject);
}

using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from a cleared scene and cleared PlayerPrefs.</summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        Engine.Clear();
        PlayerPrefs.DeleteAll();
    }

    protected static GameObject Make(string name, bool active = true, string tag = "Untagged")
    {
        var obj = new GameObject(name) { tag = tag };
        obj.SetActive(active);
        return obj;
    }

    protected static bool Said(string line) => Engine.Log.Contains(line);
}

using UnityEngine;
using Xunit;

// The engine stand-in is one static scene, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test builds its own scene on a fresh engine, as the host would.</summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        Engine.Reset();
    }

    /// <summary>An object with a box collider, as a scene holds one.</summary>
    protected static GameObject Box(string tag, float x, float y, bool trigger = false)
    {
        GameObject obj = new GameObject(tag) { tag = tag };
        obj.transform.position = new Vector3(x, y, 0);
        obj.AddComponent<BoxCollider2D>().isTrigger = trigger;
        return obj;
    }

    protected static bool InScene(string tag)
    {
        return GameObject.FindGameObjectsWithTag(tag).Length > 0;
    }
}

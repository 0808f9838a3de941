using UnityEngine;
using Xunit;

// The stand-in engine keeps one list of live objects, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds the objects that a scene would hold.
/// </summary>
static class Scene {
    /// <summary>
    /// An object of the given size, under parent where one is given.
    /// </summary>
    public static GameObject make(string name, float width, float height, Transform parent = null) {
        GameObject go = new GameObject(name);
        ((RectTransform)go.transform).sizeDelta = new Vector2(width, height);
        go.transform.SetParent(parent);
        return go;
    }
}

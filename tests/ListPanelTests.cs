/*
 * Checks that ListPanel stacks its items from the top. Each item sits at x = padding.x, and each
 * one below the first starts padding.y under the end of the one above. Every edit (Add, Insert,
 * set by index, Remove, RemoveAt) is expected to restack the items, and Clear to destroy them.
 * xUnit builds a new instance per test, so each test starts from an empty list.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ListPanelTests {
    private ListPanel list = new GameObject("list").AddComponent<ListPanel>();

    public ListPanelTests() {
        SerializeField.set(list, "padding", new Vector2(5, 2));
    }

    private static GameObject item(float height) {
        GameObject go = Scene.make("item", 40, height);
        go.AddComponent<Image>();
        return go;
    }

    private Vector3[] positions() {
        return list.Select(o => o.transform.localPosition).ToArray();
    }

    [Fact]
    public void editsStackTheItemsByHeightPlusPadding() {
        GameObject a = item(10), b = item(20), c = item(30), d = item(5);
        list.Add(a);
        list.Add(b);
        // Add is expected to rename each item with its 1-based position.
        Assert.Equal(new[] { "1", "2" }, new[] { a.name, b.name });
        // Skip(1) drops the list's own transform, which comes first.
        Assert.Equal(new[] { a.transform, b.transform }, list.gameObject.GetComponentsInChildren<Transform>().Skip(1));
        Assert.Equal(new[] { new Vector3(5, 0), new Vector3(5, -12) }, positions());

        list.Insert(1, c);
        // Order is a, c, b with heights 10, 30 and 20, so b sits at -(10 + 2 + 30 + 2) = -44.
        Assert.Equal(new[] { new Vector3(5, 0), new Vector3(5, -12), new Vector3(5, -44) }, positions());

        list[0] = d;
        // d (5 high) replaces a, so c moves to -7 and b to -(5 + 2 + 30 + 2) = -39.
        Assert.Equal(new[] { new Vector3(5, 0), new Vector3(5, -7), new Vector3(5, -39) }, positions());
        // Children stay in the order they were added, and the replaced a is still one of them.
        Assert.Equal(new[] { a.transform, b.transform, c.transform, d.transform }, list.gameObject.GetComponentsInChildren<Transform>().Skip(1));

        Assert.True(list.Remove(c));
        Assert.False(list.Remove(c));
        Assert.Equal(new[] { d, b }, list);
        Assert.Equal(new[] { new Vector3(5, 0), new Vector3(5, -7) }, positions());

        list.RemoveAt(0);
        Assert.Equal(new[] { new Vector3(5, 0) }, positions());
        list.RemoveAt(0);
        Assert.Empty(list);
    }

    [Fact]
    public void clearDestroysTheItems() {
        GameObject a = item(10), b = item(20);
        list.Add(a);
        list.Add(b);
        list.Clear();

        Assert.Empty(list);
        // Only the list's own transform remains.
        Assert.Single(list.gameObject.GetComponentsInChildren<Transform>());
        Image[] live = Object.FindObjectsOfType<Image>();
        Assert.DoesNotContain(a.GetComponent<Image>(), live);
        Assert.DoesNotContain(b.GetComponent<Image>(), live);
    }
}

/*
 * Sets up a manager, a button panel with a button prefab, and three views created in ID order 2,
 * 0, 1. Each view has a child holding an Image and a Counter. Only the manager gets Start, after
 * which the tab buttons are read. The tests check that buttons come in ID order and view 0 is
 * shown first, that a click moves the shown view and the tint, and that Update steps only the
 * shown view. Dispose destroys every view, because all tests share one list of live objects.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ViewTests : IDisposable {
    /// <summary>
    /// Counts the steps that reach it.
    /// </summary>
    private class Counter : ViewComponent {
        /// <summary>
        /// Counts how many times step is called.
        /// </summary>
        public int steps;

        public override void step() {
            steps++;
        }
    }

    private Color selected = new Color(1, 1, 0);
    private ViewManager manager = new GameObject("manager").AddComponent<ViewManager>();
    private GameObject panel = new GameObject("panel");
    private Counter[] components = new Counter[3];
    private Button[] buttons;

    public ViewTests() {
        GameObject prefab = new GameObject("button");
        prefab.AddComponent<Button>();
        new GameObject("label").AddComponent<Text>().transform.SetParent(prefab.transform);

        ButtonPanel buttonPanel = panel.AddComponent<ButtonPanel>();
        SerializeField.set(buttonPanel, "owner", manager);
        SerializeField.set(buttonPanel, "buttonPrefab", prefab);
        SerializeField.set(buttonPanel, "selectedColor", selected);
        SerializeField.set(manager, "buttonPanel", buttonPanel);

        // Found out of ID order.
        foreach ((int id, string name) in new[] { (2, "Two"), (0, "Zero"), (1, "One") }) {
            View view = new GameObject(name).AddComponent<View>();
            SerializeField.set(view, "ID", id);
            SerializeField.set(view, "Name", name);
            GameObject image = new GameObject(name + " image");
            image.AddComponent<Image>();
            components[id] = image.AddComponent<Counter>();
            image.transform.SetParent(view.transform);
        }

        manager.gameObject.SendMessage("Start");
        buttons = panel.GetComponentsInChildren<Button>();
    }

    public void Dispose() {
        // FindObjectsOfType searches every live object, so views left behind would be found again
        // in the next test's Start.
        foreach (View v in UnityEngine.Object.FindObjectsOfType<View>()) {
            UnityEngine.Object.Destroy(v.gameObject);
        }
    }

    private bool[] shown() {
        // The Counter shares its object with the view's Image, so this reads whether that Image is
        // enabled.
        return components.Select(c => c.GetComponent<Graphic>().enabled).ToArray();
    }

    [Fact]
    public void startMakesAButtonPerViewAndShowsViewZero() {
        Assert.Equal(new[] { "Zero_btn", "One_btn", "Two_btn" }, buttons.Select(b => b.name));
        Assert.Equal(new[] { "Zero", "One", "Two" }, buttons.Select(b => b.gameObject.GetComponentInChildren<Text>().text));
        Assert.Equal(new[] { true, false, false }, shown());
        // default is an all-zero Color, which a new Button's normalColor keeps unless a setter
        // tints it.
        Assert.Equal(new[] { selected, default, default }, buttons.Select(b => b.colors.normalColor));
    }

    [Fact]
    public void aClickShowsItsViewAndMovesTheTint() {
        buttons[2].onClick.Invoke();
        Assert.Equal(new[] { false, false, true }, shown());
        Assert.Equal(new[] { default, default, selected }, buttons.Select(b => b.colors.normalColor));

        // Clicking the tab that is already shown leaves both the view and the tint unchanged.
        buttons[2].onClick.Invoke();
        Assert.Equal(new[] { false, false, true }, shown());
        Assert.Equal(new[] { default, default, selected }, buttons.Select(b => b.colors.normalColor));
    }

    [Fact]
    public void aSingleViewIsShownAtStart() {
        foreach (View v in UnityEngine.Object.FindObjectsOfType<View>().Where(v => v.getID() != 0)) {
            UnityEngine.Object.Destroy(v.gameObject);
        }
        // With views 1 and 2 destroyed, a second Start must still show view 0.
        manager.gameObject.SendMessage("Start");
        Assert.True(components[0].GetComponent<Graphic>().enabled);
    }

    [Fact]
    public void updateStepsOnlyTheShownView() {
        manager.gameObject.SendMessage("Update");
        buttons[1].onClick.Invoke();
        manager.gameObject.SendMessage("Update");
        // The first Update steps view 0; after the click, the second steps view 1, and view 2 is
        // never stepped.
        Assert.Equal(new[] { 1, 1, 0 }, components.Select(c => c.steps));
    }
}

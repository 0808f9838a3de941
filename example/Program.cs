/*
 * Builds a tabbed view manager with three views, a 4x4 table filled by TestScript, a padded list
 * and a progress bar, then sends Awake to every listed object before sending Start to any, as the
 * engine would. It then prints the tab labels and shown views, clicks the second tab, sends Update
 * and prints them again. Last it prints each table cell's text, alignment and border, then the
 * list item positions after three adds and one remove, then the progress label and fill width.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the engine's part on the stand-in engine: builds in code what a scene would hold, calls
/// Awake, Start and Update in engine order, and prints what the screen would show.
/// </summary>
public static class Program {
    /// <summary>
    /// The cast is valid because every GameObject gets a RectTransform as its first component; a
    /// null parent leaves the object at the root.
    /// </summary>
    private static GameObject make(string name, float width, float height, Transform parent = null) {
        GameObject go = new GameObject(name);
        ((RectTransform)go.transform).sizeDelta = new Vector2(width, height);
        go.transform.SetParent(parent);
        return go;
    }

    public static void Main() {
        // Tabs: a ViewManager, its ButtonPanel, a button prefab and three views.
        Color selected = new Color(1, 0.8f, 0);
        // ButtonPanel copies this prefab once per view, and the child Text becomes the tab label.
        GameObject buttonPrefab = make("button", 80, 20);
        buttonPrefab.AddComponent<Button>();
        make("label", 80, 20, buttonPrefab.transform).AddComponent<Text>();
        ViewManager manager = new GameObject("ViewManager").AddComponent<ViewManager>();
        ButtonPanel buttonPanel = make("Tabs", 240, 20).AddComponent<ButtonPanel>();
        // SerializeField.set finds a private field by its exact name, so a misspelt name makes
        // GetField return null and the call throw.
        SerializeField.set(buttonPanel, "owner", manager);
        SerializeField.set(buttonPanel, "buttonPrefab", buttonPrefab);
        SerializeField.set(buttonPanel, "selectedColor", selected);
        SerializeField.set(manager, "buttonPanel", buttonPanel);
        string[] names = { "Home", "Report", "Settings" };
        View[] views = new View[3];
        for (int id = 0; id < 3; id++) {
            views[id] = make(names[id], 240, 200).AddComponent<View>();
            // IDs follow the array index, so views[1] is "Report", the view behind tabs[1].
            SerializeField.set(views[id], "ID", id);
            SerializeField.set(views[id], "Name", names[id]);
            GameObject panel = make(names[id] + " panel", 240, 200, views[id].transform);
            // printTabs treats a view as shown when this Image is enabled.
            panel.AddComponent<Image>();
            panel.AddComponent<ViewComponent>();
        }

        // A 4x4 table and the TestScript that fills it.
        GameObject cellPrefab = make("cell", 0, 0);
        cellPrefab.AddComponent<Image>();
        cellPrefab.AddComponent<Outline>();
        make("text", 0, 0, cellPrefab.transform).AddComponent<Text>();
        Table table = make("Table", 320, 80).AddComponent<Table>();
        // The widths add up to 320 and the four rows to 80, the table's own size.
        SerializeField.set(table, "cols", new float[] { 140, 60, 60, 60 });
        SerializeField.set(table, "rows", new float[] { 20, 20, 20, 20 });
        SerializeField.set(table, "CellPrefab", cellPrefab);
        TestScript script = new GameObject("TestScript").AddComponent<TestScript>();
        script.table = table;

        // A list with padding, and a progress bar with a fill and a label.
        ListPanel list = make("List", 100, 200).AddComponent<ListPanel>();
        // With padding (4, 2), items sit at x 4, and each one starts 2 below the end of the one
        // above.
        SerializeField.set(list, "padding", new Vector2(4, 2));
        GameObject bar = make("Progress", 200, 20);
        GameObject fill = make("fill", 0, 20, bar.transform);
        Text status = make("status", 200, 20, bar.transform).AddComponent<Text>();
        ProgressBar progress = bar.AddComponent<ProgressBar>();
        SerializeField.set(progress, "fill", fill);
        SerializeField.set(progress, "statusText", status);
        SerializeField.set(progress, "prefix", "Loaded");
        SerializeField.set(progress, "sufix", "MB");

        // Only these objects receive messages, because SendMessage never reaches children; the
        // view panels and table cells get no Awake or Start from here.
        GameObject[] scene = { manager.gameObject, buttonPanel.gameObject, views[0].gameObject, views[1].gameObject,
            views[2].gameObject, table.gameObject, script.gameObject, list.gameObject, bar };
        foreach (GameObject go in scene) {
            go.SendMessage("Awake");
        }
        foreach (GameObject go in scene) {
            go.SendMessage("Start");
        }

        // The panel object has no Button of its own, so this finds only the tab copies, in child
        // order.
        Button[] tabs = buttonPanel.gameObject.GetComponentsInChildren<Button>();
        printTabs(tabs, views, selected);
        Console.WriteLine("click on " + tabs[1].name);
        // Each copy starts with an empty onClick, so this runs only the listener added for the
        // "Report" tab.
        tabs[1].onClick.Invoke();
        foreach (GameObject go in scene) {
            go.SendMessage("Update");
        }
        printTabs(tabs, views, selected);

        Console.WriteLine();
        Console.WriteLine("Table (text, alignment, border):");
        // Cells are in column-major order, so col 2, row 1 is cells[2 * 4 + 1] = cells[9].
        Outline[] cells = table.gameObject.GetComponentsInChildren<Outline>();
        for (int row = 0; row < 4; row++) {
            Console.WriteLine(string.Join(" | ", Enumerable.Range(0, 4).Select(col => {
                Outline cell = cells[col * 4 + row];
                return table[col, row] + " (" + cell.gameObject.GetComponentInChildren<Text>().alignment + ", "
                    + cell.effectDistance.x + "," + cell.effectDistance.y + ")";
            })));
        }

        // Heights 20, 30 and 40: after the 30 high item is removed, the 40 high one should sit at
        // (4, -22), which is 20 plus the 2 padding.
        GameObject second = make("item", 100, 30);
        list.Add(make("item", 100, 20));
        list.Add(second);
        list.Add(make("item", 100, 40));
        list.Remove(second);
        Console.WriteLine();
        Console.WriteLine("List, after three items are added and the second removed:");
        foreach (GameObject item in list) {
            Console.WriteLine("item " + item.name + " at (" + item.transform.localPosition.x + ", " + item.transform.localPosition.y + ")");
        }

        // A max of 8 and a current of 3 should print "Loaded 3/8 MB" and a fill of 200 * 3 / 8 =
        // 75 out of 200.
        progress.setMaxValue(8);
        progress.setCurrentValue(3);
        Console.WriteLine();
        Console.WriteLine("Progress: \"" + status.text + "\", fill " + ((RectTransform)fill.transform).rect.width + " of " + ((RectTransform)bar.transform).rect.width + " wide");
    }

    /// <summary>
    /// The tab labels, the tinted one in brackets, and the views shown.
    /// </summary>
    private static void printTabs(Button[] tabs, View[] views, Color selected) {
        // A tab is bracketed when its normalColor equals selected field by field; a Color that is
        // never set stays all zeros and does not match.
        Console.WriteLine("Tabs: " + string.Join(" ", tabs.Select(b => {
            // The view object has no Image of its own, so GetComponentInChildren returns its
            // panel's Image.
            string label = b.gameObject.GetComponentInChildren<Text>().text;
            return b.colors.normalColor.Equals(selected) ? "[" + label + "]" : label;
        })) + "; shown: " + string.Join(", ", views.Where(v => v.gameObject.GetComponentInChildren<Image>().enabled).Select(v => v.getViewName())));
    }
}

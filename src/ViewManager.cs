using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ViewManager : MonoBehaviour {
    private View[] views;
    private View current;

    [SerializeField]
    private ButtonPanel buttonPanel;

    // Use this for initialization
    private void Start () {
        // Sorted by ID so array index matches each view's ID, as ButtonPanel expects.
        List<View> vs = new List<View>(FindObjectsOfType<View>());
        vs.Sort();

        views = vs.ToArray();

        foreach (View v in views) {
            v.init();
            // All views start hidden; the button panel then selects the first view.
            v.setVisible(false);
        }

        buttonPanel.init(views);
    }

    //Configuration
    /// <summary>
    /// Hides the view shown so far and shows views[i], the view whose ID is i.
    /// </summary>
    public void setView(int i) {
        if (current != null) {
            current.setVisible(false);
        }

        current = views[i];
        current.setVisible(true);
    }

    // Update is called once per frame: steps the shown view.
    private void Update() {
        current.step();
    }

}

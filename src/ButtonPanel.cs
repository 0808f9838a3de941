using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Row of tab buttons, one per view, that keeps the active view's button tinted with selectedColor.
/// </summary>
public class ButtonPanel : MonoBehaviour {
    [SerializeField]
    private ViewManager owner;

    [SerializeField]
    private GameObject buttonPrefab;
    [SerializeField]
    private Color selectedColor;

    private Button[] btns;
    private int current;



    public void init(View[] views) {
        btns = new Button[views.Length];

        int id = 0;
        foreach(View v in views) {
            GameObject temp = Object.Instantiate(buttonPrefab, transform);
            temp.name = v.getViewName() + "_btn";

            Text t = temp.GetComponentInChildren<Text>();
            t.text = v.getViewName();

            Button b = temp.GetComponent<Button>();
            // The lambda captures the loop variable v, so each button switches to its own view.
            b.onClick.AddListener(() => { setView(v); });

            btns[id++] = b;
        }

        // current starts at -1, no button, so that selecting views[0] differs from it and runs the
        // switch.
        current = -1;
        setView(views[0]);
    }

    private void setView(View v) {
        // The view's ID is used as an index into btns, so IDs must match the sorted array
        // positions 0..n-1.
        int id = v.getID();

        if (current != id) {
            owner.setView(id);
            
            // The previous button, if any, takes the new button's normal colour before the new one
            // is tinted.
            if (current != -1) {
                btns[current].setNormalColor(btns[id].colors.normalColor);
            }
            btns[id].setNormalColor(selectedColor);
        

        current = id;

        }
    }
}

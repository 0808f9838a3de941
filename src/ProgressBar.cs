/*
 * Shows CurrentValue against MaxValue as a text label and a fill bar. Start, both setters and
 * update all call redraw, which rebuilds the label and the fill together.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Bar whose fill grows from the left edge in proportion to CurrentValue/MaxValue, with a text
/// label.
/// </summary>
public class ProgressBar : MonoBehaviour {
    [SerializeField]
    private float MaxValue;
    [SerializeField]
    private float CurrentValue;

    [SerializeField]
    private GameObject fill;
    [SerializeField]
    private Text statusText;

    [SerializeField]
    private string prefix;
    [SerializeField]
    private string sufix;

    // Use this for initialization
    public void Start() {
        redraw();
    }

    public void setMaxValue(float value) {
        MaxValue = value;
        redraw();
    }

    public void setCurrentValue(float value) {
        CurrentValue = value;
        redraw();
    }

    public void update() {
        redraw();
    }

    public void redraw() {
        // The label is prefix, a space, current/max, a space, then sufix.
        statusText.text = prefix + " " + CurrentValue + "/" + MaxValue + " " + sufix;

        // The fill is sized against this object's own width. With width 200, current 30 and max
        // 120 the ratio is 0.25, so the fill is 50 wide and inset 150 from the right edge.
        Rect r = ((RectTransform)transform).rect;

        float percentage;

        // The ratio is capped at 1, so a current value at or above the max, or a max of zero,
        // draws the bar full.
        if (MaxValue > CurrentValue && MaxValue != 0) {
            percentage = CurrentValue / MaxValue;
        }
        else {
            percentage = 1;
        }


        ((RectTransform)fill.transform).SetInsetAndSizeFromParentEdge(RectTransform.Edge.Right, r.width * (1-percentage), r.width * (percentage));

    }
}

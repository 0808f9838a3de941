/*
 * A bar 200 wide is set to max 4 and current 1 before Start. Start should then write "prefix
 * current/max sufix" into the label and set the fill to 200 * 1 / 4 = 50 wide from the left edge.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ProgressBarTests {
    private ProgressBar bar;
    private RectTransform fill;
    private Text label;

    public ProgressBarTests() {
        GameObject barObject = Scene.make("bar", 200, 20);
        fill = (RectTransform)Scene.make("fill", 0, 20, barObject.transform).transform;
        label = Scene.make("label", 200, 20, barObject.transform).AddComponent<Text>();

        bar = barObject.AddComponent<ProgressBar>();
        SerializeField.set(bar, "MaxValue", 4f);
        SerializeField.set(bar, "CurrentValue", 1f);
        SerializeField.set(bar, "fill", fill.gameObject);
        SerializeField.set(bar, "statusText", label);
        SerializeField.set(bar, "prefix", "Load");
        SerializeField.set(bar, "sufix", "MB");
        barObject.SendMessage("Start");
    }

    [Fact]
    public void startShowsCurrentOverMaxInTheLabelAndTheFill() {
        Assert.Equal("Load 1/4 MB", label.text);
        Assert.Equal(50, fill.rect.width);
        Assert.Equal(0, fill.localPosition.x);
    }

    [Fact]
    public void aCurrentAtOrAboveMaxOrAMaxOfZeroFillsTheBar() {
        bar.setCurrentValue(4);
        Assert.Equal(200, fill.rect.width);

        // Current goes to 0 first, so with max 0 the full width 200 comes from the zero max alone.
        bar.setCurrentValue(0);
        bar.setMaxValue(0);
        Assert.Equal(200, fill.rect.width);
    }
}

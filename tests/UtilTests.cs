/*
 * Checks that setNormalColor, setDisabledColor and setPressedColor each change only their own
 * colour in a Button's ColorBlock. The other colours, colorMultiplier and fadeDuration must stay
 * as they were. ColorBlock is a struct, so expected is a separate copy, updated by hand after each
 * call.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class UtilTests {
    [Fact]
    public void eachColourSetterChangesOnlyItsOwnColour() {
        Button button = new GameObject("button").AddComponent<Button>();
        ColorBlock expected = new ColorBlock {
            normalColor = new Color(1, 0, 0), highlightedColor = new Color(0, 1, 0), pressedColor = new Color(0, 0, 1),
            disabledColor = new Color(0, 0, 0), selectedColor = new Color(1, 1, 1), colorMultiplier = 2, fadeDuration = 0.5f
        };
        button.colors = expected;
        Color grey = new Color(0.5f, 0.5f, 0.5f);

        button.setNormalColor(grey);
        expected.normalColor = grey;
        Assert.Equal(expected, button.colors);

        button.setDisabledColor(new Color(1, 1, 0));
        expected.disabledColor = new Color(1, 1, 0);
        Assert.Equal(expected, button.colors);

        button.setPressedColor(new Color(0, 1, 1));
        expected.pressedColor = new Color(0, 1, 1);
        Assert.Equal(expected, button.colors);
    }
}

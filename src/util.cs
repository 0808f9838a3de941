/*
 * Extension helpers: vector copies, and setters that change one colour of a Selectable while
 * keeping the rest of its ColorBlock. ButtonPanel uses setNormalColor to mark the button for the
 * selected view.
 */
using UnityEngine;
using UnityEngine.UI;


public static class util {
    /// <summary>
    /// Vector2, Vector3 and Vector4 are structs, so a new vector with the same components is
    /// returned.
    /// </summary>
    public static Vector2 copy(this Vector2 v) {
        return new Vector2(v.x, v.y);
    }

    public static Vector3 copy(this Vector3 v) {
        return new Vector3(v.x, v.y, v.z);
    }

    public static Vector4 copy(this Vector4 v) {
        return new Vector4(v.x, v.y, v.z, v.w);
    }

    /// <summary>
    /// ColorBlock is a struct returned by the colors property, so setting one field of
    /// target.colors would not reach the Selectable. Each setter copies every field, replaces one,
    /// and assigns the whole block back.
    /// </summary>
    public static void setNormalColor(this Selectable target, Color color) {
        ColorBlock cb;
        cb = new ColorBlock();
        cb.colorMultiplier = target.colors.colorMultiplier;
        cb.disabledColor = target.colors.disabledColor;
        cb.fadeDuration = target.colors.fadeDuration;
        cb.highlightedColor = target.colors.highlightedColor;
        cb.normalColor = color;
        cb.pressedColor = target.colors.pressedColor;
        cb.selectedColor = target.colors.selectedColor;
        target.colors = cb;
    }

    public static void setDisabledColor(this Selectable target, Color color) {
        ColorBlock cb;
        cb = new ColorBlock();
        cb.colorMultiplier = target.colors.colorMultiplier;
        cb.disabledColor = color;
        cb.fadeDuration = target.colors.fadeDuration;
        cb.highlightedColor = target.colors.highlightedColor;
        cb.normalColor = target.colors.normalColor;
        cb.pressedColor = target.colors.pressedColor;
        cb.selectedColor = target.colors.selectedColor;
        target.colors = cb;
    }

    public static void setPressedColor(this Selectable target, Color color) {
        ColorBlock cb;
        cb = new ColorBlock();
        cb.colorMultiplier = target.colors.colorMultiplier;
        cb.disabledColor = target.colors.disabledColor;
        cb.fadeDuration = target.colors.fadeDuration;
        cb.highlightedColor = target.colors.highlightedColor;
        cb.normalColor = target.colors.normalColor;
        cb.pressedColor = color;
        cb.selectedColor = target.colors.selectedColor;
        target.colors = cb;
    }
}

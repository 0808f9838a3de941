/*
 * Builds a table of four columns (100, 50, 30 and 30 wide) by four rows 20 high, from a prefab
 * with an Image, an Outline and a child Text. Awake then lays out the cells. The helpers find a
 * cell by its column-major index among the Outlines; only cells carry one. The tests check the
 * position and size of cells, that later setters override earlier ones for colour, alignment,
 * border and padding, and what TestScript writes.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TableTests {
    private GameObject tableObject = new GameObject("T");
    private Table table;

    public TableTests() {
        GameObject prefab = new GameObject("cell");
        prefab.AddComponent<Image>();
        prefab.AddComponent<Outline>();
        Scene.make("label", 0, 0, prefab.transform).AddComponent<Text>();

        table = tableObject.AddComponent<Table>();
        SerializeField.set(table, "cols", new float[] { 100, 50, 30, 30 });
        SerializeField.set(table, "rows", new float[] { 20, 20, 20, 20 });
        SerializeField.set(table, "CellPrefab", prefab);
        tableObject.SendMessage("Awake");
    }

    /// <summary>
    /// Cells are made column by column, four rows each.
    /// </summary>
    private GameObject cell(int col, int row) {
        // For example, col 2, row 3 is index 11.
        return tableObject.GetComponentsInChildren<Outline>()[col * 4 + row].gameObject;
    }

    private Text text(int col, int row) {
        return cell(col, row).GetComponentInChildren<Text>();
    }

    private Vector2 border(int col, int row) {
        return cell(col, row).GetComponent<Outline>().effectDistance;
    }

    [Fact]
    public void awakeLaysCellsOutByColumnWidthsAndRowHeights() {
        RectTransform rt = (RectTransform)cell(1, 1).transform;
        // The name joins the table object's name, "cell", the column and the row.
        Assert.Equal("T cell 1 1", rt.name);
        Assert.Equal(new Vector2(50, 20), rt.sizeDelta);
        // x is the sum of the earlier column widths, and y is minus the sum of the earlier row
        // heights.
        Assert.Equal(new Vector3(100, -20), rt.localPosition);
        // Column 2 starts at 100 + 50 = 150, and row 3 at -(3 * 20) = -60.
        Assert.Equal(new Vector3(150, -60), cell(2, 3).transform.localPosition);
        Assert.Equal(string.Empty, table[1, 1]);

        table[2, 1] = "x";
        Assert.Equal("x", text(2, 1).text);
    }

    [Fact]
    public void colourAndAlignmentSettersReachTheirCells() {
        Color white = new Color(1, 1, 1), red = new Color(1, 0, 0), blue = new Color(0, 0, 1), green = new Color(0, 1, 0);
        table.setBackGround(white);
        table.setBackGroundRow(red, 1);
        table.setBackGroundCol(blue, 2);
        table.setBackGround(green, 0, 0);
        // The last setter to reach a cell wins: (2, 1) is blue because the column call came after
        // the row call, and (0, 0) is green from the single-cell call.
        Assert.Equal(new[] { green, red, white, blue, white, red },
            new[] { (0, 0), (1, 1), (1, 0), (2, 1), (3, 3), (3, 1) }.Select(p => cell(p.Item1, p.Item2).GetComponent<Image>().color));

        table.setForeGround(red);
        table.setForeGround(blue, 1, 0);
        Assert.Equal(blue, text(1, 0).color);
        Assert.Equal(red, text(0, 1).color);

        table.setTextAlignment(TextAnchor.MiddleLeft);
        table.setTextAlignmentRow(TextAnchor.MiddleCenter, 0);
        table.setTextAlignmentCol(TextAnchor.MiddleRight, 2);
        table.setTextAlignment(TextAnchor.UpperLeft, 1, 1);
        // The same order holds for alignment: (2, 0) takes the column's MiddleRight over row 0's
        // MiddleCenter.
        Assert.Equal(new[] { TextAnchor.MiddleCenter, TextAnchor.UpperLeft, TextAnchor.MiddleRight, TextAnchor.MiddleLeft },
            new[] { text(1, 0).alignment, text(1, 1).alignment, text(2, 0).alignment, text(3, 3).alignment });
    }

    [Fact]
    public void borderSettersTakeRowThenColumnAndPutTheirFirstFlagOnTheVerticalDistance() {
        table.setBorder(true, true);
        table.setBorderRow(true, false, 1);
        table.setBorderCol(false, true, 2);
        table.setBorder(false, false, 0, 1);
        // Single-cell setBorder takes the row, then the column, unlike cell(col, row) here:
        // (false, false, 0, 1) reaches border(1, 0). The first flag sets y and the second sets x,
        // as row 1's (true, false) gives (0, 1).
        Assert.Equal(new[] { new Vector2(1, 1), new Vector2(0, 1), new Vector2(1, 0), new Vector2(0, 0) },
            new[] { border(0, 0), border(0, 1), border(2, 1), border(1, 0) });
    }

    [Fact]
    public void aNaNPaddingSideKeepsItsOldValue() {
        // The components are left, top, right and bottom, in that order.
        table.setPadding(new Vector4(5, 1, 5, 2));
        table.setPaddingRow(new Vector4(float.NaN, 3, float.NaN, float.NaN), 1);
        table.setPaddingCol(new Vector4(0, float.NaN, float.NaN, float.NaN), 2);
        table.setPadding(new Vector4(float.NaN, float.NaN, float.NaN, 9), 0, 0);

        // Text position (left, -top) and size (-(left+right), -(top+bottom)) per cell.
        Assert.Equal(new[] { (5f, -1f, -10f, -10f), (5f, -3f, -10f, -5f), (5f, -1f, -10f, -3f), (0f, -3f, -5f, -5f) },
            new[] { text(0, 0), text(0, 1), text(1, 0), text(2, 1) }.Select(t => {
                RectTransform rt = (RectTransform)t.transform;
                // For (2, 1): left 0 comes from the column, top 3 from the row, right 5 and bottom
                // 2 from the table, giving (0, -3, -5, -5).
                return (rt.localPosition.x, rt.localPosition.y, rt.sizeDelta.x, rt.sizeDelta.y);
            }));
    }

    [Fact]
    public void testScriptFillsTheSampleTable() {
        TestScript script = new GameObject("script").AddComponent<TestScript>();
        script.table = table;
        // Start alone fills the table, which Awake has already built in the constructor.
        script.gameObject.SendMessage("Start");

        Assert.Equal(new[] { "Matrix", "TLA", "Estimate to Complete", "$12", "1 weeks" },
            new[] { table[0, 0], table[1, 0], table[0, 3], table[2, 2], table[3, 3] });
        for (int i = 0; i < 4; i++) {
            Assert.Equal(TextAnchor.MiddleCenter, text(i, 0).alignment);
        }
        Assert.Equal(TextAnchor.MiddleRight, text(0, 2).alignment);
        Assert.Equal(TextAnchor.MiddleLeft, text(1, 2).alignment);
        Assert.Equal(new Vector2(0, 0), border(0, 0));
        Assert.Equal(new Vector2(1, 0), border(0, 1));
        Assert.Equal(new Vector2(0, 1), border(1, 0));
    }
}

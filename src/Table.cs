/*
 * Builds a grid of cell prefabs in Awake from the column widths and row heights, then exposes
 * per-cell text through an indexer. Each styling method works at four scopes: one cell, one
 * column, one row, or every cell. The wider scopes loop down to the single-cell call. Each Cell
 * keeps references to the prefab's Text, Image and Outline, so the cell methods change only those
 * components.
 */
using UnityEngine;
using UnityEngine.UI;

public class Table : MonoBehaviour {
    [SerializeField]
    private float[] cols;
    [SerializeField]
    private float[] rows;

    [SerializeField]
    private GameObject CellPrefab;

    private Cell[][] contents;

    // Use this for initialization
    public void Awake() {
        // The grid is column-major: contents[col][row].
        contents = new Cell[cols.Length][];

        float x = 0;
        float y = 0;

        for (int col = 0; col < contents.Length; col++) {
            contents[col] = new Cell[rows.Length];
            // y goes back to the top for each column, while x carries over. With cols [100,50] and
            // rows [20,30], cell (1,1) sits at (100,-20) and is 50 by 30.
            y = 0;
            for (int row = 0; row < contents[col].Length; row++) {
                Cell c = new Cell();
                c.obj = Instantiate(CellPrefab, transform);
                c.obj.name = name + " cell " + col + " " + row;

                RectTransform rt = (RectTransform)c.obj.transform;
                rt.sizeDelta = new Vector2(cols[col], rows[row]);
                rt.localPosition = new Vector3(x, y);

                y -= rows[row];

                c.text = c.obj.GetComponentInChildren<Text>();
                c.text.text = string.Empty;

                c.bg = c.obj.GetComponent<Image>();

                c.border = c.obj.GetComponent<Outline>();

                contents[col][row] = c;
            }

            x += cols[col];
        }

    }

    /// <summary>
    /// Indexes as [col, row], the same order as contents.
    /// </summary>
    public string this[int col, int row] {
        get {
            return contents[col][row].text.text;
        }
        set {
            contents[col][row].text.text = value;
        }
    }

    #region Colors

    public void setForeGround(Color c) {
        for (int col = 0; col < contents.Length; col++) {
            for (int row = 0; row < contents[col].Length; row++) {
                setForeGround(c, col, row);
            }
        }
    }

    public void setForeGround(Color c, int col, int row) {
        contents[col][row].text.color = c;
    }

    public void setBackGround(Color c, int col, int row) {
        contents[col][row].bg.color = c;
    }

    public void setBackGround(Color c) {
        for (int col = 0; col < contents.Length; col++) {
            setBackGroundCol(c, col);

        }
    }

    public void setBackGroundCol(Color c, int col) {
        for (int row = 0; row < contents[col].Length; row++) {
            setBackGround(c, col, row);
        }
    }

    public void setBackGroundRow(Color c, int row) {
        for (int col = 0; col < contents.Length; col++) {
            setBackGround(c, col, row);
        }
    }

    #endregion

    #region Align

    public void setTextAlignment(TextAnchor alignment, int col, int row) {
        contents[col][row].text.alignment = alignment;
    }

    public void setTextAlignment(TextAnchor alignment) {
        for (int col = 0; col < contents.Length; col++) {
            setTextAlignmentCol(alignment, col);

        }
    }

    public void setTextAlignmentRow(TextAnchor alignment, int row) {
        for (int col = 0; col < contents.Length; col++) {
            setTextAlignment(alignment, col, row);
        }
    }

    public void setTextAlignmentCol(TextAnchor alignment, int col) {
        for (int row = 0; row < contents[col].Length; row++) {
            setTextAlignment(alignment, col, row);
        }
    }
    #endregion

    #region Borders

    /// <summary>
    /// Unlike the other single-cell setters, this one takes row before col.
    /// </summary>
    public void setBorder(bool x, bool y, int row, int col) {
        contents[col][row].setBorders(x, y);
    }

    public void setBorder(bool x, bool y) {
        for (int col = 0; col < contents.Length; col++) {
            setBorderCol(x, y, col);

        }
    }

    public void setBorderRow(bool x, bool y, int row) {
        for (int col = 0; col < contents.Length; col++) {
            setBorder(x, y, row, col);
        }
    }

    public void setBorderCol(bool x, bool y, int col) {
        for (int row = 0; row < contents[col].Length; row++) {
            setBorder(x, y, row, col);
        }
    }

    #endregion

    #region Padding

    public void setPadding(Vector4 padding, int col, int row) {
        contents[col][row].setPadding(padding);
    }

    public void setPadding(Vector4 padding) {
        for (int col = 0; col < contents.Length; col++) {
            setPaddingCol(padding, col);
        }
    }

    public void setPaddingCol(Vector4 padding, int col) {
        for (int row = 0; row < contents[col].Length; row++) {
            setPadding(padding, col, row);
        }
    }

    public void setPaddingRow(Vector4 padding, int row) {
        for (int col = 0; col < contents.Length; col++) {
            setPadding(padding, col, row);
        }
    }

    #endregion

    /// <summary>
    /// Holds one grid slot's GameObject and the components the Table styles, plus the padding last
    /// applied to its text.
    /// </summary>
    private class Cell {
        public GameObject obj;
        public Text text;
        public Image bg;

        Vector4 padding = new Vector4();

        public Outline border;

        /// <summary>
        /// A NaN component keeps the value stored from an earlier call, so one side can change
        /// alone. The text is moved right by x and down by y, and it shrinks by x+z in width and
        /// y+w in height; (5,0,5,0) gives position (5,0) and sizeDelta (-10,0).
        /// </summary>
        public void setPadding(Vector4 p) {
            for(int a = 0; a < 4; a++) {
                padding[a] = float.IsNaN(p[a]) ? padding[a] : p[a];
            }

            RectTransform rt = (RectTransform)text.transform;
            rt.localPosition = new Vector2(padding.x, -padding.y);
            rt.sizeDelta = new Vector2(-(padding.x + padding.z), -(padding.y + padding.w));
        }

        /// <summary>
        /// The parameters are named (y, x), so Table's first flag sets effectDistance.y and its
        /// second sets effectDistance.x.
        /// </summary>
        public void setBorders(bool y, bool x) {
            border.effectDistance = new Vector2(x ? 1 : 0, y ? 1 : 0);
        }


    }

}

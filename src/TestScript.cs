/*
 * Fills a Table with a sample four-by-four grid of labels, then styles it. It relies on the
 * table's Awake having built at least four columns and four rows.
 */
using UnityEngine;

public class TestScript : MonoBehaviour {

    public Table table;
    void Start() {
        #region set text
        //Test Case
        //top
        table[0, 0] = "Matrix";

        table[1, 0] = "TLA";
        table[2, 0] = "Current";
        table[3, 0] = "Prior";

        //Left
        table[0, 1] = "Budget at Complete";
        table[0, 2] = "Estimate at Complete";
        table[0, 3] = "Estimate to Complete";

        //center
        table[1, 1] = "BAC";
        table[1, 2] = "EAC";
        table[1, 3] = "ETC";

        table[2, 1] = "$10";
        table[2, 2] = "$12";
        table[2, 3] = "2 weeks";

        table[3, 1] = "$9";
        table[3, 2] = "$11";
        table[3, 3] = "1 weeks";
        #endregion
        table.setTextAlignmentCol(TextAnchor.MiddleRight, 0);
        table.setTextAlignmentCol(TextAnchor.MiddleLeft, 1);
        table.setTextAlignmentCol(TextAnchor.MiddleCenter, 2);
        table.setTextAlignmentCol(TextAnchor.MiddleCenter, 3);
        // This comes after the column calls, so row 0 ends up centred, overriding what those calls
        // set for it.
        table.setTextAlignmentRow(TextAnchor.MiddleCenter, 0);

        table.setBorderCol(false, true, 0);
        // Each later border call overwrites the earlier ones for the cells they share. The last
        // call clears the corner cell (0,0), which the column and row calls both set.
        table.setBorderRow(true, false, 0);
        table.setBorder(false, false, 0, 0);

        table.setPadding(new Vector4(5,0,5,0));
    }

    // Update is called once per frame
    void Update () {
        
    }
}

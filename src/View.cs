using UnityEngine;

/// <summary>
/// One screen; ID sets its order and its tab button index, and Name is the tab label.
/// </summary>
public class View : MonoBehaviour, System.IComparable<View> {
    [SerializeField]
    private int ID;
    [SerializeField]
    private string Name;

    //Since the view components are nested in this, we need something to go in the unity editor
    //If that somthing is this and it will get initalized in runtime.
    private ViewComponent[] ViewComponents;

    /// <summary>
    /// Must run before step or setVisible, which loop over ViewComponents.
    /// </summary>
    public void init() {
        // Also includes any ViewComponent on this object itself.
        ViewComponents = gameObject.GetComponentsInChildren<ViewComponent>();
    }

    public string getViewName() {
        return Name;
    }

    public int getID() {
        return ID;
    }


    public void step() {
        foreach(ViewComponent vc in ViewComponents) {
            vc.step();
        }
    }

    public void setVisible(bool visible) {
        foreach (ViewComponent vc in ViewComponents) {
            vc.setVisible(visible);
        }
    }

    public int CompareTo(View other)
    {
        // A null view sorts before every view.
        if (other == null)
        {
            return 1;
        }
        else
        {
            // Ascending by ID; subtraction can overflow for IDs of opposite sign near int limits.
            return this.ID - other.getID();
        }
    }
}

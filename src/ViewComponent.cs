using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Base UI element; subclasses override Notify, step and setVisible.
/// </summary>
public class ViewComponent : MonoBehaviour {

    [SerializeField]
    private ViewComponent[] Dependents;

    virtual public void Notify(ViewEvent ve) {
        //Each ViewCompenent variant will determine how to handle each ViewEvent variant
    }

    virtual public void step() {
        // for periodic checks
    }

    virtual public void setVisible(bool visible) {
        // Default visibility needs a Graphic on the same object.
        GetComponent<Graphic>().enabled = visible;
    }

    /// <summary>
    /// Forwards an event to each dependent set in the inspector, in array order.
    /// </summary>
    private void sendEvent(ViewEvent ve) {
        //lets all our dependents know something happend
        foreach(ViewComponent vc in Dependents) {
            vc.Notify(ve);
        }
    }
}

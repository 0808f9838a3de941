/*
 * Carries the ViewComponent that raised an event and a type code.
 */
using UnityEngine;

public class ViewEvent {
    public const int ViewEvent_Type_Base = 0;

    public ViewComponent source { get; protected set; }

    private int type;
    
}

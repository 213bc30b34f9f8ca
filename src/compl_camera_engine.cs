/*
 * Pointer handler that holds compl_camera_ctrl.cmc true while this UI object is pressed and false
 * after release.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class compl_camera_engine : EventTrigger
{
    public override void OnPointerDown(PointerEventData data)
    {
        compl_camera_ctrl.cmc = true;
    }

    public override void OnPointerUp(PointerEventData data)
    {
        compl_camera_ctrl.cmc = false;
    }
}

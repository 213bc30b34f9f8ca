using UnityEngine;

/// <summary>
/// The cab's systems.
/// </summary>
public class trainSystemsControl : MonoBehaviour
{
    // The camera last picked with the cab's camera button: "cabCam" or "salonCam".
    public string cameraButtonClicked;
}

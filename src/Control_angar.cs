using UnityEngine;

/// <summary>
/// The hangar where the player picks a train.
/// </summary>
public class Control_angar : MonoBehaviour
{
    // The picked train: "81-717", "R143", "81-760", "81-720", "81-707" or "81-717.6".
    public static string currentTrain;
}

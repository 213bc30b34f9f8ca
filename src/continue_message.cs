/*
 * Once canShow is set, eases this UI element toward marker2 for ten seconds, then back toward
 * marker1, and after twelve seconds clears canShow and the timer.
 */
using UnityEngine;
using UnityEngine.UI;

public class continue_message : MonoBehaviour
{

    public RectTransform marker1;
    public RectTransform marker2;

    float standBy;

    public bool canShow;

    void Update()
    {
        if (canShow)
        {
            standBy += Time.deltaTime;

            if (standBy <= 10)
            {
                // Covers a tenth of the remaining gap per frame, so the speed depends on frame
                // rate.
                transform.position = Vector3.Lerp(transform.position, marker2.position, 0.1f);
            }
            else
            {
                transform.position = Vector3.Lerp(transform.position, marker1.position, 0.1f);
            }

            if(standBy >= 12)
            {
                canShow = false;
                standBy = 0;
            }
        }
    }
}

/*
 * Turns on mouse-look for the current train's camera only while a UI control is held down.
 * compl_camera_engine sets the shared flag cmc on pointer down and clears it on pointer up. Each
 * frame, Update reads Control_angar.currentTrain and trs_script.cameraButtonClicked to pick one of
 * twelve SimpleMouseRotator components, a cab one and a salon one per train, and sets its enabled
 * state to match cmc.
 */
using UnityEngine;

public class compl_camera_ctrl : MonoBehaviour
{
    public trainSystemsControl trs_script;
    /// <summary>
    /// Held true by compl_camera_engine while a pointer is down on its UI element and false after
    /// release; it is static, so every instance sees the same flag.
    /// </summary>
    public static bool cmc;
    /// <summary>
    /// Mouse-look components are paired per train, one cab and one salon each; only the pair
    /// matching Control_angar.currentTrain is touched.
    /// </summary>
    public UnityStandardAssets.Utility.SimpleMouseRotator salonCam717;
    public UnityStandardAssets.Utility.SimpleMouseRotator cabCam717;

    public UnityStandardAssets.Utility.SimpleMouseRotator salonCam143;
    public UnityStandardAssets.Utility.SimpleMouseRotator cabCam143;

    public UnityStandardAssets.Utility.SimpleMouseRotator cabCam720;
    public UnityStandardAssets.Utility.SimpleMouseRotator salonCam720;

    public UnityStandardAssets.Utility.SimpleMouseRotator cabCam760;
    public UnityStandardAssets.Utility.SimpleMouseRotator salonCam760;

    public UnityStandardAssets.Utility.SimpleMouseRotator salonCam707;
    public UnityStandardAssets.Utility.SimpleMouseRotator cabCam707;

    public UnityStandardAssets.Utility.SimpleMouseRotator salonCam8p6;
    public UnityStandardAssets.Utility.SimpleMouseRotator cabCam8p6;



    // Update is called once per frame
    void Update()
    {
        // The enabled state is reapplied every frame, not just on change, so a rotator for the
        // current train and chosen view that is switched on elsewhere is switched back off here
        // while the pointer is up.
        if (cmc)
        {
            // Train names are compared as exact strings; a name outside these six, or a
            // cameraButtonClicked other than cabCam and salonCam, leaves every rotator as it is.
            if (Control_angar.currentTrain == "81-717")
            {
                // Only the rotator for the view chosen now is enabled; the other view of the same
                // train keeps whatever state it had.
                if (trs_script.cameraButtonClicked == "cabCam")
                {
                    cabCam717.enabled = true;
                }

                if (trs_script.cameraButtonClicked == "salonCam")
                {
                    salonCam717.enabled = true;
                }
            }
            if (Control_angar.currentTrain == "R143")
            {
                if (trs_script.cameraButtonClicked == "cabCam")
                {
                    cabCam143.enabled = true;
                }

                if (trs_script.cameraButtonClicked == "salonCam")
                {
                    salonCam143.enabled = true;
                }
            }

            if (Control_angar.currentTrain == "81-760")
            {
                if (trs_script.cameraButtonClicked == "cabCam")
                {
                    cabCam760.enabled = true;
                }

                if (trs_script.cameraButtonClicked == "salonCam")
                {
                    salonCam760.enabled = true;
                }
            }

            if (Control_angar.currentTrain == "81-720")
            {
                if (trs_script.cameraButtonClicked == "cabCam")
                {
                    cabCam720.enabled = true;
                }

                if (trs_script.cameraButtonClicked == "salonCam")
                {
                    salonCam720.enabled = true;
                }
            }

            if (Control_angar.currentTrain == "81-707")
            {
                if (trs_script.cameraButtonClicked == "cabCam")
                {
                    cabCam707.enabled = true;
                }

                if (trs_script.cameraButtonClicked == "salonCam")
                {
                    salonCam707.enabled = true;
                }
            }

            if (Control_angar.currentTrain == "81-717.6")
            {
                if (trs_script.cameraButtonClicked == "cabCam")
                {
                    cabCam8p6.enabled = true;
                }

                if (trs_script.cameraButtonClicked == "salonCam")
                {
                    salonCam8p6.enabled = true;
                }
            }



        }
        else
        {
            // Release mirrors the press branch with the same lookup, so the rotator enabled by the
            // press is disabled as long as train and view are unchanged; for example, 81-720 with
            // salonCam held enables salonCam720, and release turns it off.
            if (Control_angar.currentTrain == "81-717")
            {
                if (trs_script.cameraButtonClicked == "cabCam")
                {
                    cabCam717.enabled = false;
                }

                if (trs_script.cameraButtonClicked == "salonCam")
                {
                    salonCam717.enabled = false;
                }
            }

            if (Control_angar.currentTrain == "R143")
            {
                if (trs_script.cameraButtonClicked == "cabCam")
                {
                    cabCam143.enabled = false;
                }

                if (trs_script.cameraButtonClicked == "salonCam")
                {
                    salonCam143.enabled = false;
                }
            }

            if (Control_angar.currentTrain == "81-760")
            {
                if (trs_script.cameraButtonClicked == "cabCam")
                {
                    cabCam760.enabled = false;
                }

                if (trs_script.cameraButtonClicked == "salonCam")
                {
                    salonCam760.enabled = false;
                }
            }

            if (Control_angar.currentTrain == "81-720")
            {
                if (trs_script.cameraButtonClicked == "cabCam")
                {
                    cabCam720.enabled = false;
                }

                if (trs_script.cameraButtonClicked == "salonCam")
                {
                    salonCam720.enabled = false;
                }
            }

            if (Control_angar.currentTrain == "81-707")
            {
                if (trs_script.cameraButtonClicked == "cabCam")
                {
                    cabCam707.enabled = false;
                }

                if (trs_script.cameraButtonClicked == "salonCam")
                {
                    salonCam707.enabled = false;
                }
            }

            if (Control_angar.currentTrain == "81-717.6")
            {
                if (trs_script.cameraButtonClicked == "cabCam")
                {
                    cabCam8p6.enabled = false;
                }

                if (trs_script.cameraButtonClicked == "salonCam")
                {
                    salonCam8p6.enabled = false;
                }
            }
        }
    }
}

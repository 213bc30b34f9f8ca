/*
 * Lets the player slide the current train's camera sideways with a UI slider. A button click
 * toggles an editing mode that shows the slider. While that mode is on, Update reads
 * Control_angar.currentTrain, works out right and left end points around the matching camera once,
 * and each frame places that camera between them by the slider value. Only the camera whose train
 * name matches is moved; any other name leaves every camera alone.
 */
using UnityEngine;
using UnityEngine.UI;

public class camera_position : MonoBehaviour
{
    public GameObject slider;
    /// <summary>
    /// Cached from slider in Start; Update reads its value every frame while editing is on.
    /// </summary>
    Slider positionSlider;
    public Transform camera717;
    public Transform camera_r143;
    public Transform camera_760;
    public Transform camera_720;
    public Transform camera_707;
    public Transform camera_8p6;

    public Image buttonImg;
    public Text buttonText;

    /// <summary>
    /// Set by buttonClick; gates all camera movement in Update.
    /// </summary>
    bool canChange;

    /// <summary>
    /// Guards metrics so the end points are worked out only once; nothing here clears it, so later
    /// edit sessions reuse the first set.
    /// </summary>
    bool once;
    /// <summary>
    /// Click counter for setUpButton: 1 means editing is open, 2 closes it and drops back to 0.
    /// </summary>
    public int essent;

    float lerpFraction;

    public Button setUpButton;

    /// <summary>
    /// End points of the slide in the camera's local space, with starterPosition being the position
    /// when metrics first ran.
    /// </summary>
    Vector3 toRight;
    Vector3 toLeft;
    Vector3 starterPosition;
    // Start is called before the first frame update
    void Start()
    {
        positionSlider = slider.transform.GetComponent<Slider>();
        setUpButton.onClick.AddListener(buttonClick);
    }

    /// <summary>
    /// The first click shows the slider and the text, hides the button image and enables editing;
    /// the second click reverses all of it and resets the counter, so clicks alternate.
    /// </summary>
    void buttonClick()
    {
        essent += 1;
        if(essent == 1)
        {
            slider.SetActive(true);
            buttonImg.enabled = false;
            buttonText.enabled = true;
            canChange = true;
        }

        if(essent == 2)
        {
            slider.SetActive(false);
            buttonImg.enabled = true;
            buttonText.enabled = false;
            essent = 0;
            canChange = false;
        }
    }

    void metrics()
    {
        if (!once)
        {
            // Most trains slide along local z, with offsets that differ by train; for example
            // 81-717 gets +0.7 to the right and -0.7 to the left.
            if (Control_angar.currentTrain == "81-717")
            {
                toRight = new Vector3(camera717.localPosition.x, camera717.localPosition.y, camera717.localPosition.z + 0.7f);
                toLeft = new Vector3(camera717.localPosition.x, camera717.localPosition.y, camera717.localPosition.z - 0.7f);
                starterPosition = camera717.localPosition;
            }
            if (Control_angar.currentTrain == "R143")
            {
                // R143 slides along local x instead, 0.15 to the right and 1 to the left.
                toRight = new Vector3(camera_r143.localPosition.x + 0.15f, camera_r143.localPosition.y, camera_r143.localPosition.z);
                toLeft = new Vector3(camera_r143.localPosition.x -1, camera_r143.localPosition.y, camera_r143.localPosition.z);
                starterPosition = camera_r143.localPosition;
            }

            if (Control_angar.currentTrain == "81-760")
            {
                toRight = new Vector3(camera_760.localPosition.x, camera_760.localPosition.y, camera_760.localPosition.z + 0.4f);
                toLeft = new Vector3(camera_760.localPosition.x, camera_760.localPosition.y, camera_760.localPosition.z - 0.7f);
                starterPosition = camera_760.localPosition;
            }

            if (Control_angar.currentTrain == "81-720")
            {
                toRight = new Vector3(camera_720.localPosition.x, camera_720.localPosition.y, camera_720.localPosition.z + 0.7f);
                toLeft = new Vector3(camera_720.localPosition.x, camera_720.localPosition.y, camera_720.localPosition.z - 0.4f);
                starterPosition = camera_720.localPosition;
            }

            if (Control_angar.currentTrain == "81-707")
            {
                toRight = new Vector3(camera_707.localPosition.x, camera_707.localPosition.y, camera_707.localPosition.z + 0.11f);
                toLeft = new Vector3(camera_707.localPosition.x, camera_707.localPosition.y, camera_707.localPosition.z - 1.4f);
                starterPosition = camera_707.localPosition;
            }

            if (Control_angar.currentTrain == "81-717.6")
            {
                toRight = new Vector3(camera_8p6.localPosition.x, camera_8p6.localPosition.y, camera_8p6.localPosition.z + 0.4f);
                toLeft = new Vector3(camera_8p6.localPosition.x, camera_8p6.localPosition.y, camera_8p6.localPosition.z - 0.7f);
                starterPosition = camera_8p6.localPosition;
            }

            once = true;
        }
    }
    // Update is called once per frame
    void Update()
    {
        if (canChange)
        {
            // Runs on the first editing frame, so the end points come from the camera's position
            // before it is moved.
            metrics();

            // Slider value 1 is the start position. Values from 1 upward move toward toLeft with
            // fraction value - 1; for example 1.5 on 81-717 gives starterPosition with z - 0.35.
            // Vector3.Lerp clamps the fraction, so values past 2 stop at toLeft.
            if (positionSlider.value >= 1)
            {
                lerpFraction = positionSlider.value - 1;
                if (Control_angar.currentTrain == "81-717")
                {
                    camera717.localPosition = Vector3.Lerp(starterPosition, toLeft, lerpFraction);
                }

                if (Control_angar.currentTrain == "R143")
                {
                    camera_r143.localPosition = Vector3.Lerp(starterPosition, toLeft, lerpFraction);
                }

                if (Control_angar.currentTrain == "81-760")
                {
                    camera_760.localPosition = Vector3.Lerp(starterPosition, toLeft, lerpFraction);
                }

                if (Control_angar.currentTrain == "81-720")
                {
                    camera_720.localPosition = Vector3.Lerp(starterPosition, toLeft, lerpFraction);
                }

                if (Control_angar.currentTrain == "81-707")
                {
                    camera_707.localPosition = Vector3.Lerp(starterPosition, toLeft, lerpFraction);
                }

                if (Control_angar.currentTrain == "81-717.6")
                {
                    camera_8p6.localPosition = Vector3.Lerp(starterPosition, toLeft, lerpFraction);
                }
            }

            // Below 1 the fraction runs from toRight at 0 to starterPosition at 1; for example
            // 0.25 on 81-760 puts the camera at z + 0.3 from the start.
            if (positionSlider.value < 1)
            {
                lerpFraction = positionSlider.value;
                if (Control_angar.currentTrain == "81-717")
                {
                    camera717.localPosition = Vector3.Lerp(toRight, starterPosition, lerpFraction);
                }

                if (Control_angar.currentTrain == "R143")
                {
                    camera_r143.localPosition = Vector3.Lerp(toRight, starterPosition, lerpFraction);
                }

                if (Control_angar.currentTrain == "81-760")
                {
                    camera_760.localPosition = Vector3.Lerp(toRight, starterPosition, lerpFraction);
                }

                if (Control_angar.currentTrain == "81-720")
                {
                    camera_720.localPosition = Vector3.Lerp(toRight, starterPosition, lerpFraction);
                }

                if (Control_angar.currentTrain == "81-707")
                {
                    camera_707.localPosition = Vector3.Lerp(toRight, starterPosition, lerpFraction);
                }

                if (Control_angar.currentTrain == "81-717.6")
                {
                    camera_8p6.localPosition = Vector3.Lerp(toRight, starterPosition, lerpFraction);
                }
            }


        }
    }
}

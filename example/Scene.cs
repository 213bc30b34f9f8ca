using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Utility;

/// <summary>
/// The objects a scene would hold, with the scripts' public fields set as the inspector would.
/// </summary>
public class Scene
{
    public camera_effects bob;
    public camera_position cabCamera;
    public Slider slider;
    public Text stars;
    public compl_camera_engine lookButton;
    public compl_camera_ctrl look;
    public continue_message message;

    public Scene()
    {
        // Camera bob on the cab camera.
        bob = new GameObject().AddComponent<camera_effects>();
        bob.transform.localPosition = new Vector3(0, 1.6f, 0);

        // Cab camera slider: the slider starts hidden, the button shows its image.
        GameObject sliderObject = new GameObject();
        slider = sliderObject.AddComponent<Slider>();
        slider.value = 1;
        sliderObject.SetActive(false);
        cabCamera = new GameObject().AddComponent<camera_position>();
        cabCamera.slider = sliderObject;
        cabCamera.buttonImg = new GameObject().AddComponent<Image>();
        cabCamera.buttonText = new GameObject().AddComponent<Text>();
        cabCamera.buttonText.enabled = false;
        cabCamera.setUpButton = new GameObject().AddComponent<Button>();
        cabCamera.camera717 = new GameObject().transform;
        cabCamera.camera_r143 = new GameObject().transform;
        cabCamera.camera_760 = new GameObject().transform;
        cabCamera.camera_720 = new GameObject().transform;
        cabCamera.camera_707 = new GameObject().transform;
        cabCamera.camera_8p6 = new GameObject().transform;

        // Loading stars: an icon first, then the label as the second child.
        GameObject loading = new GameObject();
        new GameObject().transform.SetParent(loading.transform);
        GameObject label = new GameObject();
        label.AddComponent<RectTransform>();
        label.transform.SetParent(loading.transform);
        stars = label.AddComponent<Text>();
        loading.AddComponent<check_>();

        // Hold-to-look: the look button, and every train's rotators, off until held.
        trainSystemsControl systems = new GameObject().AddComponent<trainSystemsControl>();
        systems.cameraButtonClicked = "cabCam";
        lookButton = new GameObject().AddComponent<compl_camera_engine>();
        look = new GameObject().AddComponent<compl_camera_ctrl>();
        look.trs_script = systems;
        foreach (var field in typeof(compl_camera_ctrl).GetFields())
        {
            if (field.FieldType == typeof(SimpleMouseRotator))
            {
                SimpleMouseRotator rotator = new GameObject().AddComponent<SimpleMouseRotator>();
                rotator.enabled = false;
                field.SetValue(look, rotator);
            }
        }

        // Continue message: it rests at marker1, below the screen, and slides up to marker2.
        GameObject canvas = new GameObject();
        canvas.AddComponent<RectTransform>();
        canvas.transform.localPosition = new Vector3(400, 300, 0);
        message = UiChild(canvas, 0, -400).gameObject.AddComponent<continue_message>();
        message.marker1 = UiChild(canvas, 0, -400);
        message.marker2 = UiChild(canvas, 0, -200);
        message.canShow = true;
    }

    static RectTransform UiChild(GameObject canvas, float x, float y)
    {
        GameObject child = new GameObject();
        RectTransform rect = child.AddComponent<RectTransform>();
        rect.SetParent(canvas.transform);
        rect.localPosition = new Vector3(x, y, 0);
        return rect;
    }
}

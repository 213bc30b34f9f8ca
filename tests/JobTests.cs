/*
 * Runs the scene's scripts with GameObject.Frame at fixed frame lengths and checks what each one
 * shows: the camera bob's peaks, the cab camera slider and the train camera it moves, the loading
 * stars, the hold-to-look rotators and the continue message's slide. Each test builds a fresh
 * Scene, sets the picked train where it matters, then alternates frames with clicks, pointer
 * events or slider values and asserts on positions, flags and text. Objects built by earlier tests
 * stay in the engine's static list and keep updating on every later frame, and Time.time is never
 * reset.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityStandardAssets.Utility;
using Xunit;

// The scripts share statics (Control_angar.currentTrain, compl_camera_ctrl.cmc, Time), so all
// tests sit in one class and run one at a time. Frame lengths are exact binary fractions.
public class JobTests
{
    [Fact]
    public void Camera_bob_rises_to_a_new_random_peak_each_cycle_and_falls_back_to_the_start()
    {
        Scene scene = new Scene();
        float start = scene.bob.transform.localPosition.y;
        // One 1/64 s frame's worth of movement; it is the slack allowed for dipping under the
        // start and for a peak falling short of 0.01.
        float step = 0.005f * scene.bob.effects_spd / 64;
        // Each cycle's peak; a new cycle starts each time the camera is back at the start.
        List<float> peaks = new List<float> { 0 };
        for (int frame = 0; frame < 800; frame++)
        {
            GameObject.Frame(1f / 64);
            float offset = scene.bob.transform.localPosition.y - start;
            // Offsets within 1e-5 count as back at the start, which absorbs float rounding.
            if (offset > 1e-5f)
            {
                peaks[^1] = System.Math.Max(peaks[^1], offset);
            }
            else
            {
                Assert.InRange(offset, -step - 1e-5f, 1e-5f);
                // Only a cycle that actually rose closes here, so frames resting at the start add
                // no empty peaks.
                if (peaks[^1] > 0)
                {
                    peaks.Add(0);
                }
            }
        }

        // The last entry is either a trailing 0 or a cycle cut off at frame 800, so it is not
        // checked.
        peaks.RemoveAt(peaks.Count - 1);
        Assert.True(peaks.Count >= 5);
        Assert.All(peaks, peak => Assert.InRange(peak, 0.01f - step, 0.035f + 1e-5f));
        // At least two different heights show that the peak is not the same every cycle.
        Assert.True(peaks.Distinct().Count() > 1);
    }

    [Fact]
    public void Cab_camera_slider_shows_on_the_first_click_moves_the_train_camera_and_hides_on_the_second()
    {
        Control_angar.currentTrain = "81-717";
        Scene scene = new Scene();
        Transform cam = scene.cabCamera.camera717;
        cam.localPosition = new Vector3(1, 2, 3);
        scene.slider.value = 0;
        GameObject.Frame(0.25f);
        // Before the first click, a frame with the slider at 0 leaves z at 3, so the camera does
        // not follow the slider yet.
        Assert.Equal(3, cam.localPosition.z);

        scene.cabCamera.setUpButton.onClick.Invoke();
        Assert.True(scene.cabCamera.slider.activeSelf);
        Assert.False(scene.cabCamera.buttonImg.enabled);
        // Slider value and expected z: 0 gives 3.7, 1 gives 3, 1.5 gives 2.65 and 3 gives 2.3; x
        // stays 1, so only z follows for this train.
        foreach ((float value, float z) in new[] { (0f, 3.7f), (1f, 3f), (1.5f, 2.65f), (3f, 2.3f) })
        {
            scene.slider.value = value;
            GameObject.Frame(0.25f);
            Assert.Equal(z, cam.localPosition.z, 4);
            Assert.Equal(1, cam.localPosition.x);
        }

        scene.cabCamera.setUpButton.onClick.Invoke();
        Assert.False(scene.cabCamera.slider.activeSelf);
        Assert.True(scene.cabCamera.buttonImg.enabled);
    }

    [Fact]
    public void R143_camera_moves_along_x()
    {
        Control_angar.currentTrain = "R143";
        Scene scene = new Scene();
        Transform cam = scene.cabCamera.camera_r143;
        cam.localPosition = new Vector3(1, 2, 3);
        GameObject.Frame(0.25f);
        scene.cabCamera.setUpButton.onClick.Invoke();

        scene.slider.value = 0;
        GameObject.Frame(0.25f);
        // For R143 the slider drives x instead: 0 gives 1.15, 2 gives 0, and z keeps its 3.
        Assert.Equal(1.15f, cam.localPosition.x, 4);
        scene.slider.value = 2;
        GameObject.Frame(0.25f);
        Assert.Equal(0, cam.localPosition.x, 4);
        Assert.Equal(3, cam.localPosition.z);
    }

    [Fact]
    public void Loading_stars_add_one_a_second_and_clear_at_seven()
    {
        Scene scene = new Scene();
        // This first frame runs Start; after it, each group of four 0.25 s frames is one second.
        GameObject.Frame(0.25f);
        List<string> seen = new List<string>();
        for (int second = 0; second < 8; second++)
        {
            for (int frame = 0; frame < 4; frame++)
            {
                GameObject.Frame(0.25f);
            }
            // A null text counts as no stars.
            seen.Add(scene.stars.text ?? "");
        }
        Assert.Equal(new[] { "*", "**", "***", "****", "*****", "******", "", "*" }, seen);
    }

    /// <summary>
    /// Finds the enabled rotator fields by reflection, the same way Scene found them to create
    /// them.
    /// </summary>
    static string[] EnabledRotators(Scene scene)
    {
        return typeof(compl_camera_ctrl).GetFields()
            .Where(f => f.FieldType == typeof(SimpleMouseRotator) && ((SimpleMouseRotator)f.GetValue(scene.look)).enabled)
            .Select(f => f.Name).ToArray();
    }

    [Fact]
    public void Hold_to_look_enables_the_current_cab_rotator_while_the_button_is_held()
    {
        Control_angar.currentTrain = "81-717.6";
        Scene scene = new Scene();
        GameObject.Frame(0.25f);
        Assert.Empty(EnabledRotators(scene));

        scene.lookButton.OnPointerDown(new PointerEventData());
        GameObject.Frame(0.25f);
        // With 81-717.6 and cabCam picked, only the cabCam8p6 rotator turns on.
        Assert.Equal(new[] { "cabCam8p6" }, EnabledRotators(scene));

        scene.lookButton.OnPointerUp(new PointerEventData());
        GameObject.Frame(0.25f);
        Assert.Empty(EnabledRotators(scene));
    }

    [Fact]
    public void Hold_to_look_changes_nothing_for_an_unknown_train_or_camera()
    {
        Scene scene = new Scene();
        scene.lookButton.OnPointerDown(new PointerEventData());
        // The train changes after the press, so the frame sees a held button with a name it does
        // not know.
        Control_angar.currentTrain = "81-999";
        GameObject.Frame(0.25f);
        Assert.Empty(EnabledRotators(scene));

        Control_angar.currentTrain = "R143";
        scene.look.trs_script.cameraButtonClicked = "driverCam";
        GameObject.Frame(0.25f);
        Assert.Empty(EnabledRotators(scene));
        // Releases the button before the test ends, since the scripts share statics with the next
        // test.
        scene.lookButton.OnPointerUp(new PointerEventData());
    }

    [Fact]
    public void Continue_message_eases_to_marker2_then_back_and_stops_at_12_s()
    {
        Scene scene = new Scene();
        scene.message.canShow = false;
        float start = scene.message.transform.position.y;
        GameObject.Frame(0.25f);
        // With canShow false a frame leaves the message where it rests.
        Assert.Equal(start, scene.message.transform.position.y);

        scene.message.canShow = true;
        for (int frame = 0; frame < 40; frame++)
        {
            GameObject.Frame(0.25f);
        }
        float near = scene.message.transform.position.y;
        // After 40 frames (10 s) it sits within 5 units below marker2, at y 100 here against its
        // start at -100.
        Assert.InRange(near, scene.message.marker2.position.y - 5, scene.message.marker2.position.y);

        for (int frame = 0; frame < 8; frame++)
        {
            GameObject.Frame(0.25f);
            Assert.True(scene.message.transform.position.y < near);
            near = scene.message.transform.position.y;
        }
        // By the end of these 8 frames canShow has turned off, and one more frame leaves the
        // message where it stopped.
        Assert.False(scene.message.canShow);
        GameObject.Frame(0.25f);
        Assert.Equal(near, scene.message.transform.position.y);
    }
}

// Plays Unity's part. It builds the scene, runs 0.25 s frames for 13 s with the
// player's clicks and presses at set frames, and prints what each job shows after each frame.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.EventSystems;

Control_angar.currentTrain = "R143";
Scene scene = new Scene();
float startY = scene.bob.transform.localPosition.y;

for (int frame = 1; frame <= 52; frame++)
{
    string action = "";
    switch (frame)
    {
        case 4: scene.cabCamera.setUpButton.onClick.Invoke(); action = "click set-up"; break;
        case 8: scene.slider.value = 0; action = "slider 0"; break;
        case 14: scene.slider.value = 1.5f; action = "slider 1.5"; break;
        case 20: scene.cabCamera.setUpButton.onClick.Invoke(); action = "click set-up"; break;
        case 24: scene.lookButton.OnPointerDown(new PointerEventData()); action = "look down"; break;
        case 32: scene.lookButton.OnPointerUp(new PointerEventData()); action = "look up"; break;
    }
    GameObject.Frame(0.25f);

    Console.WriteLine(string.Format(CultureInfo.InvariantCulture,
        "t={0,5:F2}  bob {1:+0.000;-0.000}  slider {2,-5} img {3,-5} R143 cam x={4,6:F3}  stars {5,-7}  cab look {6,-5}  message y={7,7:F1} {8,-5}  {9}",
        Time.time,
        scene.bob.transform.localPosition.y - startY,
        scene.cabCamera.slider.activeSelf, scene.cabCamera.buttonImg.enabled,
        scene.cabCamera.camera_r143.localPosition.x,
        scene.stars.text,
        scene.look.cabCam143.enabled,
        scene.message.transform.position.y, scene.message.canShow,
        action));
}

using UnityEngine;
using UnityEngine.UI;

public class check_ : MonoBehaviour
{
    Text mainText;
    float lastStarTime;

    // Start is called before the first frame update
    void Start()
    {
        // The label is expected to be the second child of this object.
        mainText = transform.GetChild(1).GetComponent<Text>();
        lastStarTime = Time.time;
    }

    // Update is called once per frame
    void Update()
    {
        // Adds one star per second. Reaching exactly seven stars clears the text and restarts the
        // count.
        if(Time.time - lastStarTime >= 1)
        {
            lastStarTime = Time.time;
            mainText.text = mainText.text + "*";
            if(mainText.text == "*******")
            {
                mainText.text = null;
            }
        }
    }
}

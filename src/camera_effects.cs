/*
 * Bobs the object's local height: each frame it climbs from the height captured in Start toward a
 * random peak, then sinks back, and a new peak is drawn once it is back at or below the base.
 */
using UnityEngine;

public class camera_effects : MonoBehaviour
{
    public float effects_spd = 8;

    float effectRange;
    float zeroPosition;
    
    bool canUpCamera = true;

    bool calculated;

    // Start is called before the first frame update
    void Start()
    {
        zeroPosition = transform.localPosition.y;
    }

    void calculateEffectDistance()
    {
        if (!calculated)
        {
            // Peak offset, drawn once per cycle; calculated blocks redraws until the descent ends.
            effectRange = Random.Range(0.01f, 0.035f);
            calculated = true;
        }
    }

    // Update is called once per frame
    void Update()
    {
        calculateEffectDistance();
        if (transform.localPosition.y <= zeroPosition + effectRange && canUpCamera)
        {
            // Step is 0.005 × deltaTime × effects_spd, about 0.00067 per frame at 60 fps with the
            // default 8.
            transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y + 0.005f * (Time.deltaTime * effects_spd), transform.localPosition.z);
        }

        
        if(transform.localPosition.y >= zeroPosition + effectRange)
        {
            canUpCamera = false;
        }

        if (!canUpCamera)
        {
            if (transform.localPosition.y >= zeroPosition)
            {
                transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y - 0.005f * (Time.deltaTime * effects_spd), transform.localPosition.z);
            }
        }

        if (transform.localPosition.y <= zeroPosition)
        {
            canUpCamera = true;
            calculated = false;
        }






    }

    
}

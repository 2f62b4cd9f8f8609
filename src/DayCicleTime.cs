/*
 * Drives a day-night cycle on the Light attached to this object. Each frame, ClockTick turns
 * scaled real time into whole game seconds. When at least one second passes, ClockUpdate splits
 * the total into days, hours, minutes and seconds, then rotates the sun, sets its intensity from
 * the rotation angle and blends its colour at fixed hours.
 */
using UnityEngine;

public class DayCicleTime : MonoBehaviour {

    public float timeSpeed = 1f;

    public int totalSeconds;
    public int seconds;
    public int minutes;
    public int hours;
    public int days = 1;

    public float _counter;
    public float _tickTime = 1f;

    Transform sun;
    Light sunLight;
    public float sunAngle;
    public Color sunRiseColor;
    public Color sunDayColor;
    public Color sunSetColor;
    public Color previousColor;
    public bool changingColor;

	// Use this for initialization
	private void Awake () {
        sun = transform;
        sunLight = sun.GetComponent<Light>();
	}
	
	// Update is called once per frame
	private void Update () {
        ClockUpdate();
    }

    private void ClockUpdate()
    {
        if (ClockTick() == false)
            return;

        // Example: totalSeconds 90061 holds one whole day, so days goes up by 1 and totalSeconds
        // wraps to 3661, which the lines below split into 1 h 1 min 1 s.
        var tmp = Mathf.FloorToInt(totalSeconds / (60 * 60 * 24));
        if (tmp > 0)
        {
            days += tmp;
            totalSeconds = totalSeconds % (60 * 60 * 24);
        }

        var t = totalSeconds;
        t %= 60 * 60 * 24;
        hours = Mathf.FloorToInt(t / (60 * 60));
        t %= 60 * 60;
        minutes = Mathf.FloorToInt(t / 60);
        t %= 60;
        seconds = t;

        UpdateSunRotationSimple();
        UpdateSunIntensitySimple();
        UpdateSunColorSimple();
    }

    private void UpdateSunColorSimple()
    {
        var value = 0f;
        switch(hours)
        {
            case 6:
                if(!changingColor)
                {
                    changingColor = true;
                    previousColor = sunLight.color;
                }
                // Minutes run 0 to 59, so within the hour the colour moves from the captured start
                // colour to 59/60 of the target. previousColor is captured once per transition so
                // the blend starts from a fixed colour.
                value = Mathf.InverseLerp(0, 60, minutes);
                sunLight.color = Color.Lerp(previousColor, sunRiseColor, value);
                break;
            case 7:
                if(changingColor)
                {
                    changingColor = false;
                }
                break;
            case 10:
                if (!changingColor)
                {
                    changingColor = true;
                    previousColor = sunLight.color;
                }
                value = Mathf.InverseLerp(0, 60, minutes);
                sunLight.color = Color.Lerp(previousColor, sunDayColor, value);
                break;
            case 11:
                if (changingColor)
                {
                    changingColor = false;
                }
                break;
            case 14:
                if (!changingColor)
                {
                    changingColor = true;
                    previousColor = sunLight.color;
                }
                value = Mathf.InverseLerp(0, 60, minutes);
                sunLight.color = Color.Lerp(previousColor, sunSetColor, value);
                break;
            case 15:
                if (changingColor)
                {
                    changingColor = false;
                }
                break;
        }
    }

    private void UpdateSunRotationSimple()
    {
        var t = Mathf.InverseLerp(0, 60 * 60 * 24, totalSeconds);
        var angle = Mathf.Lerp(0, 360, t);
        sunAngle = angle;
        // The angle is the fraction of the day times 360: midnight gives an x rotation of -90, and
        // noon (43200 s, 180 degrees) gives 90.
        sun.rotation = Quaternion.Euler(angle - 90, 0, 0);
    }

    private void UpdateSunIntensitySimple()
    {
        var value = 1f;
        // Dark below 90 or above 270 degrees, that is before 06:00 and after 18:00. Each 10
        // degrees is 40 minutes, so light ramps up over 06:00-06:40 and down over 17:20-18:00.
        if (sunAngle < 90 || sunAngle > 270)
        {
            value = 0f;
        }
        else if (sunAngle >= 90 && sunAngle <= 100)
        {
            value = Mathf.InverseLerp(90, 100, sunAngle);
        }
        else if (sunAngle >= 260 && sunAngle <= 270)
        {
            value = Mathf.InverseLerp(270, 260, sunAngle);
        }
        sunLight.intensity = value;
    }

    public string getTimeString()
    {
        return "h:m:s = " + hours + ":" + minutes + ":" + seconds;
    }

    private bool ClockTick()
    {
        var ret = false;
        _counter += Time.deltaTime * timeSpeed;
        if (_counter >= _tickTime)
        {
            ret = true;
            // Several seconds can pass in one frame: with timeSpeed 60, _tickTime 1 and a 0.05 s
            // frame, _counter gains 3, so 3 seconds are added and a remainder of 0 is kept.
            var tmp = Mathf.FloorToInt(_counter / _tickTime);
            _counter %= _tickTime;
            totalSeconds += tmp;
        }
        return ret;
    }
}

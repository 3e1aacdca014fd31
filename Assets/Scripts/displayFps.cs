/*
 * Shows a frame rate on the attached GUIText. It averages per-frame rates over each updateInterval
 * seconds, then resets the sums. Start disables the component when no GUIText is present.
 */
using System;
using UnityEngine;

[Serializable]
public class displayFps : MonoBehaviour
{
    public float updateInterval;
    private float accum;
    private int frames;
    private float timeleft;
    public GUIText gui;

    public displayFps()
    {
        updateInterval = 0.5f;
    }

    public virtual void Start()
    {
        if (!guiText)
        {
            print("FramesPerSecond needs a GUIText component!");
            enabled = false;
            return;
        }
        timeleft = updateInterval;
        gui = guiText;
    }

    public virtual void Update()
    {
        timeleft -= Time.deltaTime;
        // Each frame adds its own rate, for example 1 / 0.02 = 50, so the display is a mean of
        // per-frame rates rather than frames divided by elapsed time.
        accum += Time.timeScale/Time.deltaTime;
        frames++;
        if (timeleft <= 0)
        {
            gui.text = string.Empty + (accum/frames).ToString("f2");
            timeleft = updateInterval;
            accum = 0;
            frames = 0;
        }
    }

    public virtual void Main()
    {
    }
}

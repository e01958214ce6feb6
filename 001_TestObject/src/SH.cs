/*
 * Once started, checks every frame how far the platform's system clock is from DateTime.UtcNow,
 * and reports each 30-second drift threshold crossed, up to 300 seconds. Each step calls the
 * callback and starts PlatformScript's execSH coroutine; the final step passes true and stops
 * detection.
 */
using UnityEngine;
using System;

public class SH : MonoBehaviour
{
    public bool isRunning = false;
    public Action<int> callback;
    
    /// <summary>
    /// Drift thresholds in whole seconds. lastStep indexes into this array, and -1 means none has
    /// been crossed yet.
    /// </summary>
    int[] LIMIT = new int[] {30, 60, 90, 120, 150, 180, 210, 240, 270, 300};
    public int lastStep = -1;
    
    long prevTicks = 0;
    long prevUnityTicks = 0;
    int LIMIT_LENGTH = -1;
    
    // Use this for initialization
    void Start()
    {
        LIMIT_LENGTH = LIMIT.Length;
    }

    public void StartDetection(Action<int> _callback) {
        callback = _callback;

        isRunning = true;
    }
    
    void Update() {
        if (isRunning == false)
            return;

        long unityTicks = System.DateTime.UtcNow.Ticks;
        long curTicks = PlatformScript.Instance.getSystemTicks();

        if (curTicks <= 0) {
            return;
        }else {
            if (prevTicks == 0) {
                prevTicks = curTicks;
                prevUnityTicks = unityTicks;
            }else {
                prevTicks = prevTicks + Math.Abs(unityTicks - prevUnityTicks);
                prevUnityTicks = unityTicks;
            }
        }

        // Ticks are 100 ns, so the integer division by 1,000,000 gives tenths of a second, and /10
        // gives whole seconds: 65.3 s of drift gives 65.
        double dTicksSpan = Math.Abs(curTicks - unityTicks)/1000000;
        int DssNext = ((int)dTicksSpan)/10;

        PlatformScript.Instance.tmp = new DateTime(curTicks).ToLongTimeString() + "-" + new DateTime(unityTicks).ToLongTimeString() + "-" + DssNext.ToString();
        
        // The i-1 == lastStep test fires only the next threshold, so 65 s reaches step 0 on one
        // frame and step 1 on the next.
        for (int i = 0; i < LIMIT_LENGTH; i++) {
            if (DssNext >= LIMIT[i]
                    && i-1 == lastStep) {

                lastStep = i;
                if (callback != null)
                    callback(lastStep);
    
                if (lastStep == LIMIT_LENGTH-1) {
                    PlatformScript.Instance.StartCoroutine(PlatformScript.Instance.execSH(DssNext, true));
                    isRunning = false;
                } else
                    PlatformScript.Instance.StartCoroutine(PlatformScript.Instance.execSH(DssNext, false));

                break;
            }
        }
    }

    #region Helpers

    void OnApplicationPause(bool pauseStatus) {
    }

    void OnApplicationFocus(bool hasFocus) {
    }

    /// <summary>
    /// With prevTicks at zero, the next Update reseeds both previous values.
    /// </summary>
    void resetTicks() {
        prevTicks = 0;
    }

    void onDetected() {
        if (callback != null)
            callback(lastStep);
    }
    #endregion

}

/*
 * Drives a status display of battery level and network latency through static entry points that
 * forward to the last instance to run Awake. Awake parses the hex codes once into colors. Index 0
 * is used for good, 1 for middle and 2 for poor battery or signal, and 3 is used while charging.
 * Battery level picks the bar sprite, fill and icon color, and while charging a coroutine sweeps
 * the fill from the current level up to full.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BatteryAndPingManager : MonoBehaviour
{
    private static BatteryAndPingManager instance;

    [SerializeField]
    private Sprite[] spriteBar;
    [SerializeField]
    private Image batteryIcon;
    [SerializeField]
    private Image battBar;
    [SerializeField]
    private Image signalIcon;
    [SerializeField]
    private int latencyPing;

    private float batteryLevel;
    private Color[] colors;
    private string[] ColorCodes = 
    {
        "#2ECC71ff" ,
        "#F4D03FFF" ,
        "#F22613ff" ,
        "#19B5FEff" ,
    };

    private bool isActiveListener;
    private bool isInactive;

    private void OnEnable()
    {
        isInactive = false;
    }

    private void Awake()
    {
        instance = this;
        StartCoroutine(UiManager.instance.SetBattery());
        // A code that fails to parse leaves its slot at the default Color, with all components
        // zero.
        int count = ColorCodes.Length;
        colors = new Color[count];
        Color myCol = Color.white;
        for (int i = 0; i < count; i++)
        {
            if (ColorUtility.TryParseHtmlString(ColorCodes[i], out myCol))
            {
                colors[i] = myCol;
            }
        }
    }

    public static void SetSignal(int latency)
    {
        instance.SetTheSignal(latency);
    }

    private void SetTheSignal(int latency)
    {
        latencyPing = latency;
        signalIcon.color = GetSignalColor(latency);

    }

    public static void SetBattery()
    {
        instance.SetTheBattery();
    }

    private void SetTheBattery()
    {
        // SystemInfo.batteryLevel runs from 0 to 1, so it maps straight onto the bar's fill
        // amount.
        batteryLevel = SystemInfo.batteryLevel;
        batteryIcon.color = GetBatteryColor(batteryLevel);

        if (SystemInfo.batteryStatus == BatteryStatus.Charging)
        {
            // While charging, the level color is replaced by the fourth parsed color and the bar
            // always uses spriteBar[2].
            batteryIcon.color = GetBatteryChargingColor(3);
            battBar.sprite = spriteBar[2];
            battBar.type = Image.Type.Filled;
            battBar.fillMethod = Image.FillMethod.Horizontal;
            // Unity cannot start a coroutine on an inactive object, so the flag set in OnDisable
            // skips the sweep.
            if (isInactive) return;
            StartCoroutine(BattCharge(batteryLevel));
        }
        else
        {
            Batterybar(batteryLevel);
        }

    }

    IEnumerator BattCharge(float batteryLevels)
    {
        float batt = batteryLevels;
        Batterybar(batt);
        // Each step adds the frame's delta time until the value reaches 1, so a sweep starting at
        // 0.4 climbs 0.6 over roughly 0.6 seconds of accumulated delta.
        while (batt < 1)
        {
            batt += Time.deltaTime;
            Batterybar(batt);
            yield return new WaitForFixedUpdate();
        }
    }

    private Color GetBatteryChargingColor(int index)
    {
        return colors[index];
    }

    public float Batterybar(float val)
    {

        float point = val / 1f;
        battBar.fillAmount = point;
        return point;

    }

    private Color GetBatteryColor(float _batteryLevel)
    {
        Color batteryColor = Color.red;

        // Level picks both the sprite and the color: 0.8 gives spriteBar[2] and colors[0], 0.4
        // gives spriteBar[1] and colors[1], and 0.25 or below gives spriteBar[0] and colors[2].
        if (_batteryLevel <= .5f && _batteryLevel > .25f)
        {
            battBar.sprite = spriteBar[1];
            battBar.type = Image.Type.Filled;
            battBar.fillMethod = Image.FillMethod.Horizontal;
            return colors[1];
        }
        else if (_batteryLevel <= .25f)
        {
            battBar.sprite = spriteBar[0];
            battBar.type = Image.Type.Filled;
            battBar.fillMethod = Image.FillMethod.Horizontal;
            return colors[2];
        }
        else
        {
            battBar.sprite = spriteBar[2];
            battBar.type = Image.Type.Filled;
            battBar.fillMethod = Image.FillMethod.Horizontal;
            return colors[0];
        }
    }

    private Color GetSignalColor(int latency)
    {
        Color colorSig = Color.white;

        // A latency of 500 or more maps to colors[2], 200 to 499 maps to colors[1], and below 200
        // maps to colors[0]; for example, 350 gives colors[1].
        if (latency >= 500)
        {
            return colors[2];
        }
        else if (latency < 500 && latency >= 200)
        {
            return colors[1];
        }
        else
        {
            return colors[0];
        }

    }

    private void OnDisable()
    {
        isInactive = true;
    }

}

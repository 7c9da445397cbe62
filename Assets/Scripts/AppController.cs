/*
 * Shares static game state (menu, bubble and flavor choices, lock flags and positions) and
 * rescales values laid out for a 480x800 reference screen to the current screen.
 */
using System;
using UnityEngine;

[System.Serializable]
public class AppController : MonoBehaviour {
    public static int eatingMenuNo = 1;
    public static int eatingBubbleNo = 1;
    public static string FeatureType;
    public static string FlavorDrop;
    public static string flavorName;
    public static string bubbleFinal;
    public static string bubbleFinal_2;
    public static int bottleObjNo;
    public static int bubbleTypeNo;
    public static bool IsLocked;
    public static bool IsLocked2;
    public static bool IsLocked3;
    public static bool check1;
    public static bool check2;
    public static bool check3;
    public static bool check4;
    public static bool check5;
    public static bool check6;
    public static bool chartBoostMainMenu;
    public static Vector3 lockPos;
    public static Vector3 lockPos2;
    public static Vector3 lockPos3;

    public virtual void Start () {
    }

    public virtual void Update () {
    }

    /// <summary>
    /// Grows pScale by how much squatter the screen is than the 800/480 ratio; e.g. 640 tall by 480
    /// wide gives 1.667 - 1.333, so pScale + 0.333, while taller screens keep pScale.
    /// </summary>
    public static float getScale(float pScale) {
        float aspectYToX = 800f / 480f;
        float currentYToX = ((float)Screen.height) / Screen.width;
        float diff = aspectYToX - currentYToX;
        return diff >= 0 ? pScale + diff : pScale;
    }

    public static float getMWidth(float pWidth) {
        // Maps a width on the 480 reference to pixels; e.g. 240 on a 1080-wide screen gives 540.
        float resWidth = pWidth * 100 / 480;
        return resWidth / 100f * Screen.width;
    }

    public static float getMHeight(float pHeight) {
        // Same mapping against an 800-tall reference.
        float resHeight = pHeight * 100 / 800;
        return resHeight / 100f * Screen.height;
    }

    public virtual void Main () {
    }
}

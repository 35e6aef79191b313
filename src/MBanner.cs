using UnityEngine;

public class MBanner {
    /// <summary>
    /// The banner's height in pixels.
    /// </summary>
    public static float height;
}

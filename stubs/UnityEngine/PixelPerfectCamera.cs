// Stand-in for the pixel-perfect camera asset that PixelSnap uses: the camera component with its
// snap settings, and the xy() extension that drops z.
using UnityEngine;

public class PixelPerfectCamera : MonoBehaviour
{
    public bool retroSnap = true;
    public float assetsPixelsPerUnit = 1f;
}

public static class PixelPerfectExtensions
{
    public static Vector2 xy(this Vector3 v) => new Vector2(v.x, v.y);
}

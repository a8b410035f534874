/*
 * Drives the camera from Update. panCamera sets a target that Update approaches each frame, then
 * invokes the callback on arrival. shakeCamera jitters the camera around a saved origin until it
 * times out or stopShakeCamera is called. The fade methods step vignette intensity and blur on the
 * VignetteAndChromaticAberration component once per frame, so fade rates depend on frame rate. The
 * set methods write values immediately.
 */
using UnityEngine;

public class CameraController : MonoBehaviour
{

    public bool panCam;
    float panX;
    float panY;

    public bool shakeCam;
    float originalX;
    float originalY;
    private float shakeIntensity = 1.0f;
    private float vignetteFadeSpeed = 0.1f;
    private float blurFadeSpeed = 0.1f;
    /// <summary>
    /// A value of -1 means the shake has no end time; otherwise it holds the Time.time at which
    /// Update stops the shake.
    /// </summary>
    private float shakeTime = -1;

    /// <summary>
    /// fadeOutVignette and fadeInVignette each clear the other's flag, so intensity never moves
    /// both ways at once; blurFade runs independently.
    /// </summary>
    private bool vignetteFadeIn;
    private bool vignetteFade;
    private bool blurFade;
    private float vignetteFadeTarget;

    UnityStandardAssets.ImageEffects.VignetteAndChromaticAberration vignetteAndChromaticAberration;

    System.Action<bool> callback;

    /// <summary>
    /// Captures the starting position as the shake origin; shakeCamera overwrites it when a new
    /// shake begins.
    /// </summary>
    void Start()
    {
        originalX = this.transform.position.x;
        originalY = this.transform.position.y;

        vignetteAndChromaticAberration = this.GetComponent<UnityStandardAssets.ImageEffects.VignetteAndChromaticAberration>();
    }

    public float m_cameraSpeed = 2.0f;

    void Update()
    {
        if (panCam)
        {
            // Distances are measured before this frame's move, and the arrival check below uses
            // these same values.
            float distX = Mathf.Abs(panX - this.transform.position.x);
            float distY = Mathf.Abs(panY - this.transform.position.y);

            float xMod = 2.0f;
            float yMod = 2.0f;

            // Beyond 20 units the step is 2 per frame; inside 20 it scales down with distance,
            // with a minimum of 0.5. For example, a distance of 15 gives a step of 0.75, 10 gives
            // 0.5, and 4 also gives 0.5.
            if (distX < 20.0f)
            {
                xMod = distX / 20.0f;
                if (xMod < 0.5f) xMod = 0.5f;
            }

            if (distY < 20.0f)
            {
                yMod = distY / 20.0f;
                if (yMod < 0.5f) yMod = 0.5f;
            }

            // Within 1 unit the axis snaps to the target. Otherwise Translate steps in the
            // camera's local axes, which match world axes only while the camera is unrotated.
            if (distX < 1.0f)
            {
                this.transform.position = new Vector3(panX, this.transform.position.y, this.transform.position.z);
            } else if (this.transform.position.x > panX)
            {
                this.transform.Translate(new Vector3(-1.0f * xMod, 0, 0));
            } else if (this.transform.position.x < panX)
            {
                this.transform.Translate(new Vector3(1.0f * xMod, 0, 0));
            }

            if (distY < 1.0f)
            {
                this.transform.position = new Vector3(this.transform.position.x, panY, this.transform.position.z);
            } else if (this.transform.position.y > panY)
            {
                this.transform.Translate(new Vector3(0, -1.0f * yMod, 0));
            } else if (this.transform.position.y < panY)
            {
                this.transform.Translate(new Vector3(0, 1.0f * yMod, 0));
            }

            // The callback runs before the final snap to the exact target, so it sees the position
            // from this frame's step.
            if (distY < 1.0f && distX < 1.0f)
            {
                panCam = false;
                callback(true);
                this.transform.position = new Vector3(panX, panY, this.transform.position.z);
            }

        }

        if (shakeCam)
        {
            // Untimed shakes have shakeTime -1 and fail the first test, so they run until
            // stopShakeCamera is called.
            if (shakeTime > 0 && Time.time > shakeTime)
            {
                stopShakeCamera();
            }
            else
            {
                // Each frame's offset is drawn fresh around the saved origin rather than added to
                // the last one, so the camera does not drift.
                float shakeX = UnityEngine.Random.Range(-shakeIntensity, shakeIntensity);
                float shakeY = UnityEngine.Random.Range(-shakeIntensity, shakeIntensity);
                this.transform.position = new Vector3(originalX + shakeX, originalY + shakeY, this.transform.position.z);
            }
        }

        if (vignetteFade)
        {
            vignetteAndChromaticAberration.intensity -= vignetteFadeSpeed;
            if (vignetteAndChromaticAberration.intensity <= 0)
            {
                vignetteAndChromaticAberration.intensity = 0;
                vignetteFade = false;
            }
        }

        if (vignetteFadeIn)
        {
            vignetteAndChromaticAberration.intensity += vignetteFadeSpeed;
            if (vignetteAndChromaticAberration.intensity >= vignetteFadeTarget)
            {
                vignetteAndChromaticAberration.intensity = vignetteFadeTarget;
                vignetteFadeIn = false;
            }
        }

        if (blurFade)
        {
            vignetteAndChromaticAberration.blur -= blurFadeSpeed;
            if (vignetteAndChromaticAberration.blur <= 0)
            {
                vignetteAndChromaticAberration.blur = 0;
                blurFade = false;
            }
        }

    }

    public void panCamera(float _panX, float _panY, System.Action<bool> _callback)
    {
        panCam = true;
        panX = _panX;
        panY = _panY;
        callback = _callback;
    }

    /// <summary>
    /// The origin is saved only when no shake is running, so a second call during a shake keeps the
    /// undisplaced position. A time of 0 or less makes the shake untimed.
    /// </summary>
    public void shakeCamera(float intensity, float time = -1)
    {

        if (!shakeCam)
        {
            originalX = this.transform.position.x;
            originalY = this.transform.position.y;
        }

        shakeCam = true;
        shakeIntensity = intensity;
        if (time > 0)
        {
            shakeTime = Time.time + time;
        }
        else
        {
            shakeTime = -1;
        }
    }

    public void stopShakeCamera()
    {
        shakeCam = false;
        shakeIntensity = 0;
        // Restores the origin saved at the start of the shake.
        this.transform.position = new Vector3(originalX, originalY, this.transform.position.z);
        shakeTime = -1;
    }

    public void fadeOutVignette(float speed)
    {
        vignetteFade = true;
        vignetteFadeIn = false;
        vignetteFadeSpeed = speed;
    }

    public void fadeInVignette(float speed, float _target)
    {
        vignetteFade = false;
        vignetteFadeIn = true;
        vignetteFadeSpeed = speed;
        vignetteFadeTarget = _target;
    }

    public void fadeOutBlur(float speed)
    {
        blurFade = true;
        blurFadeSpeed = speed;
    }

    public void setVignette(float intensity)
    {
        vignetteAndChromaticAberration.intensity = intensity;
    }

    public void setBlur(float blur)
    {
        vignetteAndChromaticAberration.blur = blur;
    }

    public void setChromaticAberration(float chromatic)
    {
        vignetteAndChromaticAberration.chromaticAberration = chromatic;
    }

    public void setPosition(float x)
    {
        this.transform.position = new Vector3(x, this.transform.position.y, this.transform.position.z);
    }

    public void setPositionY(float y)
    {
        this.transform.position = new Vector3(this.transform.position.x, y, this.transform.position.z);
    }
}

// Stand-in for the engine's scene management and rendering namespaces (named by the game's
// using directives) and the standard-asset image effect on the main camera, which holds its values.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager { }
}

namespace UnityEngine.Rendering
{
    public enum ShadowCastingMode { Off, On }
}

namespace UnityStandardAssets.ImageEffects
{
    public class VignetteAndChromaticAberration : UnityEngine.MonoBehaviour
    {
        public float intensity = 0.036f;
        public float chromaticAberration = 0.2f;
        public float blur;
    }
}

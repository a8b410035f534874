/*
 * Drives a ScrollRect from a Slider: ChangeScrollPos copies the slider value into the vertical
 * normalized scroll position.
 */
using UnityEngine;
using UnityEngine.UI;

//http://answers.unity3d.com/questions/564700/changing-the-position-of-a-scrollbar-via-code.html
public class FakeScrollbar: MonoBehaviour {
    public Slider slider;
    public ScrollRect scrollRect;

    public void ChangeScrollPos() {
        scrollRect.verticalNormalizedPosition = slider.value;
    }

}

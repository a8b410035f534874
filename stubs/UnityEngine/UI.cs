// Stand-in for the engine's UI: Canvas, Text, Image, Button, InputField, Dropdown, Slider,
// Toggle, ScrollRect, a row layout, EventTrigger and UnityEvent. They hold their values; listeners that the
// code adds are really invoked (by the host's clicks and typing). Nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public abstract class UnityEventBase
    {
        /// <summary>Calls that the scene or prefab data wires (target, method, argument), as the editor does.</summary>
        internal List<(Object target, System.Reflection.MethodInfo method, object[] args)> persistent = new List<(Object, System.Reflection.MethodInfo, object[])>();
        internal abstract UnityEventBase Copy();
        protected void InvokePersistent() { foreach (var (target, method, args) in persistent.ToArray()) method.Invoke(target, args); }
        /// <summary>A copied object's calls point at the copies of their targets.</summary>
        internal void Remap(Dictionary<object, object> map)
        {
            persistent = persistent.Select(p => (map.TryGetValue(p.target, out var m) ? (Object)m : p.target, p.method, p.args)).ToList();
        }
    }

    [Serializable]
    public class UnityEvent : UnityEventBase
    {
        List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction a) => listeners.Add(a);
        public void RemoveListener(UnityAction a) => listeners.Remove(a);
        public void RemoveAllListeners() => listeners.Clear();
        public void Invoke() { InvokePersistent(); foreach (var l in listeners.ToArray()) l(); }
        internal override UnityEventBase Copy() { var c = (UnityEvent)MemberwiseClone(); c.listeners = new List<UnityAction>(listeners); return c; }
    }

    [Serializable]
    public class UnityEvent<T0> : UnityEventBase
    {
        List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> a) => listeners.Add(a);
        public void RemoveListener(UnityAction<T0> a) => listeners.Remove(a);
        public void RemoveAllListeners() => listeners.Clear();
        public void Invoke(T0 arg) { InvokePersistent(); foreach (var l in listeners.ToArray()) l(arg); }
        internal override UnityEventBase Copy() { var c = (UnityEvent<T0>)MemberwiseClone(); c.listeners = new List<UnityAction<T0>>(listeners); return c; }
    }
}

namespace UnityEngine.EventSystems
{
    using UnityEngine.Events;

    public class BaseEventData { }
    public class PointerEventData : BaseEventData
    {
        public enum InputButton { Left, Right, Middle }
        public InputButton button;
    }

    public enum EventTriggerType { PointerEnter, PointerExit, PointerDown, PointerUp, PointerClick, Drag }

    public interface IEventSystemHandler { }
    public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }

    public class UIBehaviour : MonoBehaviour { }

    public class EventTrigger : MonoBehaviour
    {
        [Serializable] public class TriggerEvent : UnityEvent<BaseEventData> { }
        [Serializable]
        public class Entry
        {
            public EventTriggerType eventID = EventTriggerType.PointerClick;
            public TriggerEvent callback = new TriggerEvent();
        }
        public List<Entry> triggers = new List<Entry>();
    }

    /// <summary>What the engine's event system does for a click on a UI object, driven by the host.</summary>
    public static class Pointer
    {
        /// <summary>Delivers a click to a UI object: its EventTrigger entries, Button listeners and click handlers.</summary>
        public static void Click(GameObject target, PointerEventData.InputButton button = PointerEventData.InputButton.Left)
        {
            var data = new PointerEventData { button = button };
            foreach (var id in new[] { EventTriggerType.PointerEnter, EventTriggerType.PointerDown, EventTriggerType.PointerClick, EventTriggerType.PointerUp, EventTriggerType.PointerExit })
            {
                if (!target.activeInHierarchy) break;
                // Triggers and click handlers are invoked even when their component is disabled.
                // Unity's event system skips disabled behaviours.
                foreach (var trigger in target.GetComponents<EventTrigger>())
                    foreach (var entry in trigger.triggers.ToArray())
                        if (entry.eventID == id) entry.callback.Invoke(data);
                if (id == EventTriggerType.PointerClick)
                {
                    foreach (var b in target.GetComponents<UI.Button>())
                        if (b.enabled && b.interactable) b.onClick.Invoke();
                    // A toggle flips whenever it is interactable, even if the component is
                    // disabled. Unity's Toggle also needs to be active and enabled.
                    foreach (var t in target.GetComponents<UI.Toggle>())
                        if (t.interactable) t.isOn = !t.isOn;
                    foreach (var h in target.GetComponents<IPointerClickHandler>()) h.OnPointerClick(data);
                }
            }
        }
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;

    public class Graphic : EventSystems.UIBehaviour
    {
        public Color color = Color.white;
        public Material material;
    }

    public class Text : Graphic
    {
        public string text = "";
        public Font font;
        public int fontSize = 14;
    }

    public class Image : Graphic
    {
        public Sprite sprite;
        public float fillAmount = 1f;
    }

    public class Selectable : EventSystems.UIBehaviour
    {
        public bool interactable = true;
    }

    public class Button : Selectable
    {
        [Serializable] public class ButtonClickedEvent : UnityEvent { }
        public ButtonClickedEvent onClick = new ButtonClickedEvent();
    }

    public class Toggle : Selectable
    {
        [Serializable] public class ToggleEvent : UnityEvent<bool> { }
        public ToggleEvent onValueChanged = new ToggleEvent();
        bool on;
        public bool isOn { get => on; set { if (on == value) return; on = value; onValueChanged.Invoke(value); } }
    }

    public class InputField : Selectable
    {
        [Serializable] public class SubmitEvent : UnityEvent<string> { }
        [Serializable] public class OnChangeEvent : UnityEvent<string> { }
        public SubmitEvent onEndEdit = new SubmitEvent();
        public OnChangeEvent onValueChanged = new OnChangeEvent();
        string value = "";
        public string text { get => value; set { this.value = value ?? ""; onValueChanged.Invoke(this.value); } }
    }

    public class Slider : Selectable
    {
        [Serializable] public class SliderEvent : UnityEvent<float> { }
        public SliderEvent onValueChanged = new SliderEvent();
        public float minValue = 0f, maxValue = 1f;
        public bool wholeNumbers;
        float v;
        public float value
        {
            get => v;
            set
            {
                var nv = Mathf.Clamp(wholeNumbers ? Mathf.Round(value) : value, minValue, maxValue);
                if (nv == v) return;
                v = nv; onValueChanged.Invoke(v);
            }
        }
    }

    public class Dropdown : Selectable
    {
        [Serializable]
        public class OptionData
        {
            public string text;
            public Sprite image;
            public OptionData() { }
            public OptionData(string text) { this.text = text; }
        }
        [Serializable] public class DropdownEvent : UnityEvent<int> { }
        public DropdownEvent onValueChanged = new DropdownEvent();
        public List<OptionData> options = new List<OptionData>();
        int v;
        public int value
        {
            get => v;
            set { var nv = options.Count == 0 ? 0 : Mathf.Clamp(value, 0, options.Count - 1); if (nv == v) return; v = nv; onValueChanged.Invoke(v); }
        }
        public void AddOptions(List<string> o) { foreach (var s in o) options.Add(new OptionData(s)); }
    }

    /// <summary>Lays out its shown children in a row, spacing apart, in sibling order.</summary>
    public class HorizontalLayoutGroup : EventSystems.UIBehaviour
    {
        public float spacing;

        /// <summary>
        /// Each shown child is placed at x = spacing times its place among the shown children, with
        /// widths and padding ignored. Unity's layout sizes and places children by their widths.
        /// </summary>
        void LateUpdate()
        {
            int i = 0;
            foreach (Transform child in transform)
                if (child.gameObject.activeSelf) child.localPosition = new Vector3(spacing * i++, 0, 0);
        }
    }

    public class ScrollRect : EventSystems.UIBehaviour
    {
        public float verticalNormalizedPosition = 1f;
    }
}

namespace UnityEngine
{
    /// <summary>
    /// This Canvas holds none of Unity's render mode or sorting settings.
    /// </summary>
    public class Canvas : Behaviour { }

    /// <summary>
    /// Only alpha is held, with no interactable or blocksRaycasts, so a group never stops clicks
    /// the way Unity's can.
    /// </summary>
    public class CanvasGroup : Component
    {
        public float alpha = 1f;
    }
}

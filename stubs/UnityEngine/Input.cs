// Stand-in for the game engine: input as the start feeds it. A touch begins on one frame and ends
// on the next; a key is down for one frame and comes up on the next.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum TouchPhase
    {
        Began,
        Ended
    }

    public enum KeyCode
    {
        Escape
    }

    public struct Touch
    {
        public TouchPhase phase { get; set; }
        public Vector2 position { get; set; }
    }

    public static class Input
    {
        static readonly List<Touch> held = new List<Touch>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static readonly HashSet<string> buttons = new HashSet<string>();
        static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> keysUp = new HashSet<KeyCode>();

        public static int touchCount => held.Count;
        public static Touch[] touches => held.ToArray();

        public static Touch GetTouch(int index)
        {
            return held[index];
        }

        public static float GetAxis(string axisName)
        {
            // Returns the last set value at once, with none of the smoothing Unity applies to
            // keyboard and joystick axes.
            return axes.GetValueOrDefault(axisName);
        }

        public static bool GetButton(string buttonName)
        {
            return buttons.Contains(buttonName);
        }

        public static bool GetKey(KeyCode key)
        {
            // True only on the frame after PressKey, whereas Unity keeps GetKey true for as long
            // as the key is held.
            return keysDown.Contains(key);
        }

        public static bool GetKeyUp(KeyCode key)
        {
            return keysUp.Contains(key);
        }

        public static void Tap(IEnumerable<Vector2> points)
        {
            held.AddRange(points.Select(point => new Touch { phase = TouchPhase.Began, position = point }));
        }

        public static void PressKey(KeyCode key)
        {
            keysDown.Add(key);
        }

        public static void PressButton(string buttonName)
        {
            buttons.Add(buttonName);
        }

        public static void SetAxis(string axisName, float value)
        {
            axes[axisName] = value;
        }

        internal static void Advance()
        {
            held.RemoveAll(touch => touch.phase == TouchPhase.Ended);
            for (int i = 0; i < held.Count; i++)
                held[i] = new Touch { phase = TouchPhase.Ended, position = held[i].position };
            keysUp.Clear();
            keysUp.UnionWith(keysDown);
            keysDown.Clear();
            buttons.Clear();
        }

        internal static void Clear()
        {
            held.Clear();
            axes.Clear();
            buttons.Clear();
            keysDown.Clear();
            keysUp.Clear();
        }
    }
}

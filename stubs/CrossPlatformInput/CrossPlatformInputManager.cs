// Replaces the missing input package (UnitySampleAssets.CrossPlatformInput): virtual buttons and
// axes by name, pressed and released by touch controls or by the engine's part.
using System.Collections.Generic;
using UnityEngine;

namespace UnitySampleAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
        class VirtualButton { public bool held; public int pressedFrame = -1, releasedFrame = -1; }

        static readonly Dictionary<string, VirtualButton> buttons = new Dictionary<string, VirtualButton>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        /// <summary>A name not yet used is created, not pressed.</summary>
        static VirtualButton Button(string name) =>
            buttons.TryGetValue(name, out var b) ? b : buttons[name] = new VirtualButton();

        public static void SetButtonDown(string name)
        {
            var b = Button(name);
            if (b.held) return;
            b.held = true;
            b.pressedFrame = Time.frameCount;
        }

        public static void SetButtonUp(string name)
        {
            var b = Button(name);
            b.held = false;
            b.releasedFrame = Time.frameCount;
        }

        public static bool GetButton(string name) => Button(name).held;
        /// <summary>True for every reader during the frame of the press, and in no other.</summary>
        public static bool GetButtonDown(string name) => Button(name).pressedFrame == Time.frameCount;
        /// <summary>True for every reader during the frame of the release, and in no other.</summary>
        public static bool GetButtonUp(string name) => Button(name).releasedFrame == Time.frameCount;

        public static void SetAxis(string name, float value) => axes[name] = value;
        public static float GetAxis(string name) => axes.TryGetValue(name, out float v) ? v : 0;

        /// <summary>The engine's part: forgets every button and axis, as a new start does.</summary>
        public static void Reset() { buttons.Clear(); axes.Clear(); }
    }
}

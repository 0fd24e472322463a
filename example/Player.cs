using System;
using UnityEngine;

namespace Example
{
    /// <summary>
    /// The host's hands: runs frames of a fixed length and gives the input a player would, at the
    /// screen point of the objects it touches.
    /// </summary>
    public static class Player
    {
        public const float FrameTime = 0.02f;

        public static void Frame() { Engine.Frame(FrameTime); }

        public static void Wait(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / FrameTime); i++) Frame();
        }

        static Vector3 Screen(Vector3 world) { return Camera.main.WorldToScreenPoint(world); }

        /// <summary>Presses and releases the mouse on the object, in one frame.</summary>
        public static void Tap(GameObject target)
        {
            Engine.MouseDown(Screen(target.transform.position));
            Engine.MouseUp();
            Frame();
        }

        /// <summary>Presses on the item, drags it to the point and lets go.</summary>
        public static void Drag(GameObject item, Vector3 to)
        {
            Engine.MouseDown(Screen(item.transform.position));
            Frame();
            Engine.MouseMove(Screen(to));
            Frame();
            Frame();
            Engine.MouseUp();
            Frame();
        }

        public static void Drag(GameObject item, GameObject onto) { Drag(item, onto.transform.position); }

        /// <summary>Holds a key down for one frame.</summary>
        public static void Press(KeyCode key)
        {
            Engine.KeyDown(key);
            Frame();
            Engine.KeyUp(key);
        }

        public static void Say(string line) { Console.WriteLine("> " + line); }
    }
}

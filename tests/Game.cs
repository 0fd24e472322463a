using System.Collections.Generic;
using Example;
using UnityEngine;
using Xunit;

// The engine is one static world, as Unity's is: the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Opens scenes through the example's loader, as the game reaches them.</summary>
    static class Game
    {
        public static void Open(string scene)
        {
            Engine.SetSceneLoader(Scenes.Load);
            PlayerPrefs.DeleteAll();
            Application.LoadLevel(scene);
            Player.Frame();
            Player.Frame();
        }

        /// <summary>Opens level n's kitchen as the level selection does, and lets its first frame run.</summary>
        public static MonoBehaviour Level(int n)
        {
            Open("1");
            GameObject.Find("SelectionScript").SendMessage("Btn", n);
            Player.Wait(1.2f);
            Player.Frame();
            return Kitchen.Script(n);
        }

        public static T Get<T>(object target, string field) { return (T)target.GetType().GetField(field).GetValue(target); }
        public static GameObject Item(MonoBehaviour level, string list, int index) { return Get<List<GameObject>>(level, list)[index]; }
        public static GameObject Find(string name) { return GameObject.Find(name); }
    }
}

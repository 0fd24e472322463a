using System.Collections.Generic;
using UnityEngine;
using static Example.Player;

namespace Example
{
    /// <summary>
    /// What a player does in a kitchen: cooks on the pan and stacks the sandwich layer by layer in
    /// the order its family's scripts bring the pieces, then serves the customers. It works on the
    /// level's script (Level1, Level2 or Level3), whose lists hold the spawned pieces.
    /// </summary>
    public static class Kitchen
    {
        public static int Family(int level) { return level == 1 || level == 4 || level == 8 ? 1 : level == 2 || level == 6 || level == 9 ? 2 : 3; }

        /// <summary>The level's script: Level1, Level2 or Level3.</summary>
        public static MonoBehaviour Script(int level)
        {
            var type = typeof(Level1).Assembly.GetType("Level" + Family(level));
            return (MonoBehaviour)GameObject.Find("Level").GetComponent(type);
        }

        static GameObject Piece(MonoBehaviour level, string list, int index)
        {
            var field = level.GetType().GetField(list).GetValue(level);
            return field is GameObject[] array ? array[index] : ((List<GameObject>)field)[index];
        }

        static void Step(string line, GameObject item, string onto, float wait)
        {
            Say(line);
            Drag(item, GameObject.Find(onto));
            Wait(wait);
        }

        /// <summary>Pours a sauce; the end event of the bottle's pour animation sends the bottle away.</summary>
        static void Sauce(string line, int number, float wait)
        {
            var bottle = GameObject.Find("Bottle" + number);
            Step(line, bottle, "Plate", PourTime);
            Say("(the pour animation ends: the bottle leaves)");
            bottle.SendMessage("StopAnimation");
            Wait(wait - PourTime);
        }

        const float PourTime = 1.5f;

        /// <summary>Cooks and stacks the whole sandwich, then taps it into the bag.</summary>
        public static void Cook(int levelNumber)
        {
            Stack(levelNumber);
            Say("The player taps the finished sandwich: it goes into the bag.");
            Tap(GameObject.Find("MainItem"));
            Wait(0.5f);
        }

        /// <summary>Cooks on the pan and stacks the sandwich, layer by layer.</summary>
        public static void Stack(int levelNumber)
        {
            var level = Script(levelNumber);
            int family = Family(levelNumber);
            Step("Oil into the pan.", GameObject.Find("Jug"), "Pan", 5.5f);
            Step("The bread onto the pan.", Piece(level, "SandFinal", 0), "Pan", 4.5f);
            Step("The cooked bread onto the sandwich.", Piece(level, "SandFinal", 0), "Plate", 1.5f);
            Step("The cheese.", Piece(level, "SandItems", 0), "Plate", 1.5f);
            Step("The ketchup.", GameObject.Find("Ketchup"), "Plate", 4.5f);
            Step("The salad.", Piece(level, "SandItems", 1), "Plate", 2.5f);
            if (family == 2) Step("More salad.", GameObject.Find("Salad1"), "Plate", 2.5f);
            Step("An egg onto the pan.", Piece(level, "EggFInal", 0), "Pan", 1f);
            Say("(the egg's animation cracks it into the pan)");
            level.SendMessage("EggPann");
            Wait(1.5f);
            Step("Salt onto the egg.", GameObject.Find("Salt"), "Pan", 3.5f);
            Step("The fried egg onto the sandwich.", Piece(level, "EgPanFinal", 0), "Plate", 2.5f);
            Step("Pepper.", GameObject.Find("Peper"), "Plate", 6f);
            Step("The cucumber.", Piece(level, "SandItems", 2), "Plate", family == 1 ? 2.5f : 1.5f);
            if (family > 1)
            {
                Step("A second cucumber slice.", GameObject.Find("Cucumber1"), "Plate", 1.5f);
                Step("A third cucumber slice.", GameObject.Find("Cucumber2"), "Plate", 2.5f);
            }
            Step("The tomato.", Piece(level, "SandItems", 3), "Plate", 1.5f);
            if (family > 1)
            {
                Step("A second tomato slice.", GameObject.Find("Red1"), "Plate", 2f);
                Step("The onion.", GameObject.Find("Onion1"), "Plate", 1.5f);
                Step("More onion.", GameObject.Find("Onion2"), "Plate", 1.5f);
            }
            Step("The meat onto the pan.", Piece(level, "MeatFInal", 0), "Pan", 4.5f);
            Step("The cooked meat onto the sandwich.", Piece(level, "MeatFInal", 0), "Plate", 1.5f);
            Step("The top bread onto the pan.", Piece(level, "SandFinal1", 0), "Pan", 4.5f);
            Step("The top bread onto the sandwich.", Piece(level, "SandFinal1", 0), "Plate", 2f);
            if (family > 1)
            {
                Sauce("The first sauce.", 1, 2.7f);
                Sauce("The second sauce.", 2, 2.7f);
                Sauce("The third sauce.", 3, family == 2 ? 1.5f : 3.7f);
                if (family == 3) Sauce("The fourth sauce.", 4, 2.5f);
            }
        }

        /// <summary>Gives the customer what its bubble asks for: its first item, then its second.</summary>
        public static void Serve(string who, GameObject customer)
        {
            var order = customer.transform.GetChild(0);
            foreach (var want in new[] { order.GetChild(1).tag, order.GetChild(0).tag })
            {
                Say("To " + who + ": " + (want == "TagMain" ? "the bag" : want) + ".");
                Drag(GameObject.Find(want == "TagMain" ? "ShoppingBeg" : want), customer);
                Wait(0.6f);
            }
            Say("Coins: " + PlayerPrefs.GetInt("Coins") + ".");
        }

        /// <summary>The customer at the counter, come in through the doors.</summary>
        public static GameObject Counter() { return GameObject.Find("ChracterObj").transform.GetChild(0).gameObject; }

        /// <summary>The main customer, the first in the level's chracter list.</summary>
        public static GameObject MainCustomer(int levelNumber) { return Piece(Script(levelNumber), "chracter", 0); }
    }
}

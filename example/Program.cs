using System;
using UnityEngine;
using static Example.Player;

namespace Example
{
    /// <summary>
    /// The start: a short session played as a player would, from the main menu through level 1 to
    /// the level selection with level 2 unlocked.
    /// </summary>
    public static class Program
    {
        public static int Main()
        {
            UnityEngine.Random.InitState(7);
            Scenes.Start();
            Say("The main menu shows; the player taps Play, then Go.");
            Tap(GameObject.Find("Play"));
            Tap(GameObject.Find("Go"));
            Wait(1.5f);
            Say("The level selection shows (scene " + Application.loadedLevelName + "); the player taps level 1.");
            Tap(GameObject.Find("1"));
            Wait(1.5f);
            Say("Level 1's kitchen shows (scene " + Application.loadedLevelName + ").");

            var level = UnityEngine.Object.FindObjectOfType<Level1>();
            Say("The level starts: the doors open and the main customer walks in.");
            level.chr();
            Wait(1f);

            Cook(level);
            Serve(level);

            Say("The player taps Next on the final popup.");
            Wait(2.5f);
            Tap(GameObject.Find("NextButton"));
            Wait(1.5f);
            var button2 = GameObject.Find("2");
            Say("Back at the level selection (scene " + Application.loadedLevelName + "): level 2 is "
                + (button2.GetComponent<tk2dButton>().enabled && GameObject.Find("Lock2") == null ? "unlocked" : "still locked")
                + "; coins saved: " + PlayerPrefs.GetInt("Coins") + ".");
            return 0;
        }

        static void Step(string line, GameObject item, GameObject onto, float wait)
        {
            Say(line);
            Drag(item, onto);
            Wait(wait);
        }

        /// <summary>Cooks on the pan and stacks the sandwich, layer by layer.</summary>
        static void Cook(Level1 level)
        {
            var pan = GameObject.Find("Pan");
            var plate = GameObject.Find("Plate");
            Step("Oil into the pan.", GameObject.Find("Jug"), pan, 5.5f);
            Step("The bread onto the pan.", level.SandFinal[0], pan, 4.5f);
            Step("The cooked bread onto the sandwich.", level.SandFinal[0], plate, 1.5f);
            Step("The cheese.", level.SandItems[0], plate, 1.5f);
            Step("The ketchup.", GameObject.Find("Ketchup"), plate, 4.5f);
            Step("The salad.", level.SandItems[1], plate, 2.5f);
            Step("An egg onto the pan.", level.EggFInal[0], pan, 1f);
            Say("(the egg's animation cracks it into the pan)");
            level.EggPann();
            Wait(1.5f);
            Step("Salt onto the egg.", GameObject.Find("Salt"), pan, 3.5f);
            Step("The fried egg onto the sandwich.", level.EgPanFinal[0], plate, 2.5f);
            Step("Pepper.", GameObject.Find("Peper"), plate, 6f);
            Step("The cucumber.", level.SandItems[2], plate, 2.5f);
            Step("The tomato.", level.SandItems[3], plate, 1.5f);
            Step("The meat onto the pan.", level.MeatFInal[0], pan, 4.5f);
            Step("The cooked meat onto the sandwich.", level.MeatFInal[0], plate, 1.5f);
            Step("The top bread onto the pan.", level.SandFinal1[0], pan, 4.5f);
            Step("The top bread onto the sandwich.", level.SandFinal1[0], plate, 1.5f);
            Say("The player taps the finished sandwich: it goes into the bag.");
            Tap(GameObject.Find("MainItem"));
            Wait(0.5f);
        }

        /// <summary>Gives each customer what its bubble asks for.</summary>
        static void Serve(Level1 level)
        {
            var customer = GameObject.Find("ChracterObj").transform.GetChild(0).gameObject;
            Serve("the customer at the counter", customer);
            Wait(2.5f);
            Serve("the main customer", level.chracter[0]);
        }

        static void Serve(string who, GameObject customer)
        {
            var order = customer.transform.GetChild(0);
            foreach (var want in new[] { order.GetChild(1).tag, order.GetChild(0).tag })
            {
                var item = GameObject.Find(want == "TagMain" ? "ShoppingBeg" : want);
                Step("To " + who + ": " + (want == "TagMain" ? "the bag" : want) + ".", item, customer, 0.6f);
            }
            Say("Coins: " + PlayerPrefs.GetInt("Coins") + ".");
        }
    }
}

/*
 * Plays a scripted session: seeds Unity's random generator with 7 so every run draws the same
 * numbers, has Scenes build the main menu, then alternates narration, taps on objects found by
 * name, waits and kitchen steps in the order a player meets them. At the end it reads level 2's
 * button and lock and the saved coin count to report the result, and returns 0 whatever that
 * result is.
 */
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

            Say("The level starts: the doors open and the main customer walks in.");
            Kitchen.Script(1).SendMessage("chr");
            Wait(1f);
            Kitchen.Cook(1);
            Kitchen.Serve("the customer at the counter", Kitchen.Counter());
            Wait(2.5f);
            Kitchen.Serve("the main customer", Kitchen.MainCustomer(1));

            Say("The player taps Next on the final popup.");
            Wait(2.5f);
            Tap(GameObject.Find("NextButton"));
            Wait(1.5f);
            var button2 = GameObject.Find("2");
            // Scenes.Selection builds level 2's button disabled and under a Lock2 sprite, so
            // "unlocked" here means the level selection's scripts changed both.
            Say("Back at the level selection (scene " + Application.loadedLevelName + "): level 2 is "
                + (button2.GetComponent<tk2dButton>().enabled && GameObject.Find("Lock2") == null ? "unlocked" : "still locked")
                + "; coins saved: " + PlayerPrefs.GetInt("Coins") + ".");
            return 0;
        }
    }
}

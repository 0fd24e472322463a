/*
 * Drives customers through the kitchen with a simulated player, then checks coins, customer
 * removal and the level-end flags. Arrived starts a level's customer flow and hands back whoever
 * stands at the counter. Each test then serves, sends away or ends the order, and reads
 * PlayerPrefs "Coins" and GameManager.Instance. Time moves only through Wait and Frame, so each
 * assertion is pinned to a set delay after its action.
 */
using Example;
using UnityEngine;
using Xunit;
using static Example.Player;

namespace Tests
{
    /// <summary>Customers (ChractersCRIPT to ChractersCRIPT10) as their level brings them in.</summary>
    public class CustomerTests
    {
        /// <summary>
        /// Sends "chr" to the level's script, then allows 4 s for a customer to walk up before
        /// Kitchen.Counter() picks it.
        /// </summary>
        static GameObject Arrived(int level)
        {
            Game.Level(level).SendMessage("chr");
            Wait(4f);
            return Kitchen.Counter();
        }

        [Fact]
        public void A_customer_given_its_two_items_pays_5_coins_as_it_starts_to_leave_and_is_gone_3_s_later()
        {
            var customer = Arrived(1);
            // The customer's first child is its order; the tags of the order's children name the
            // items to find in the scene.
            var order = customer.transform.GetChild(0);
            // One item is dropped; 0.6 s later coins are still 0, so a single item never pays.
            Drag(Game.Find(order.GetChild(1).tag), customer);
            Wait(0.6f);
            Assert.Equal(0, PlayerPrefs.GetInt("Coins"));
            // The second item is moved with raw mouse events so coins can be read between the move
            // and the release; the 5 coins arrive only after MouseUp.
            Engine.MouseDown(Camera.main.WorldToScreenPoint(Game.Find(order.GetChild(0).tag).transform.position));
            Frame();
            Engine.MouseMove(Camera.main.WorldToScreenPoint(customer.transform.position));
            Frame();
            Assert.Equal(0, PlayerPrefs.GetInt("Coins"));
            Frame();
            Engine.MouseUp();
            Frame();
            Assert.Equal(5, PlayerPrefs.GetInt("Coins"));
            // Unity's overloaded == makes a destroyed object equal null, so these checks show the
            // customer still exists right after paying and is destroyed 3 s later.
            Assert.True(customer != null);
            Wait(3f);
            Assert.True(customer == null);
            // One customer has been handled, and the counter of handled customers reads 1.
            Assert.Equal(1, GameManager.Instance.Chractercount);
            Assert.True(GameManager.Instance.MainClose);
        }

        [Fact]
        public void Two_items_given_0_1_s_apart_still_pay_5_coins_and_can_both_be_dragged_again()
        {
            var customer = Arrived(1);
            var order = customer.transform.GetChild(0);
            var items = new[] { Game.Find(order.GetChild(1).tag), Game.Find(order.GetChild(0).tag) };
            Drag(items[0], customer);
            // Only one frame separates the two drops, which is the near-simultaneous case the test
            // covers.
            Frame();
            Drag(items[1], customer);
            Wait(0.6f);
            Assert.Equal(5, PlayerPrefs.GetInt("Coins"));
            // Both items keep their Drag component, so they can still be picked up after the quick
            // double delivery.
            Assert.All(items, item => Assert.NotNull(item.GetComponent<Drag>()));
            Wait(3f);
            Assert.True(customer == null);
        }

        [Fact]
        public void The_bag_with_the_first_item_ends_the_order_with_the_final_popup_and_20_coins()
        {
            Arrived(1);
            // Packs the sandwich into the bag; serving the bag to the main customer ends the order
            // at once, with 20 coins and the final popup.
            Kitchen.Script(1).SendMessage("Itempack");
            Kitchen.Serve("the main customer", Kitchen.MainCustomer(1));
            Wait(2f);
            var popup = Game.Find("PopUpFinal");
            Assert.Equal(Vector3.one, popup.transform.localScale);
            // No customer has left yet: two of the three stars show.
            Assert.Equal(1f, popup.transform.GetChild(1).GetChild(0).localScale.x);
            // The third star's inner child has x scale 0, so it stays hidden.
            Assert.Equal(0f, popup.transform.GetChild(2).GetChild(0).localScale.x);
            Assert.Equal(20, PlayerPrefs.GetInt("Coins"));
            Assert.True(GameManager.Instance.MainClose);
        }

        [Theory]
        [InlineData(1)]
        [InlineData(2)]
        [InlineData(3)]
        public void DoneBar_sends_a_customer_away_unserved(int level)
        {
            Arrived(level);
            // Read before DoneBar so the check below can expect exactly one more unsatisfied
            // customer.
            var unsatisfied = GameManager.Instance.UnsatisifyCustomer;
            var customer = Kitchen.MainCustomer(level);
            Kitchen.Script(level).SendMessage("DoneBar");
            Frame();
            Assert.Equal(unsatisfied + 1, GameManager.Instance.UnsatisifyCustomer);
            // The collider goes in the same frame, so the leaving customer can no longer take
            // items. The customer is destroyed within 2 s and pays nothing.
            Assert.Null(customer.GetComponent<BoxCollider>());
            Wait(2f);
            Assert.True(customer == null);
            Assert.Equal(0, PlayerPrefs.GetInt("Coins"));
        }

        [Fact]
        public void MainBar_ends_the_level_with_the_other_popup()
        {
            Arrived(1);
            // MainBar shows PopUpFinal1 instead of PopUpFinal within 2.6 s, removes the sandwich
            // (MainItem) and sets MainClose.
            Kitchen.Script(1).SendMessage("MainBar");
            Wait(2.6f);
            Assert.Equal(Vector3.one, Game.Find("PopUpFinal1").transform.localScale);
            Assert.Equal(Vector3.zero, Game.Find("PopUpFinal").transform.localScale);
            Assert.Null(Game.Find("MainItem"));
            Assert.True(GameManager.Instance.MainClose);
        }
    }
}

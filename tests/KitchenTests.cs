/*
 * Plays the shared kitchen steps in each kitchen family and checks timings, tags, sprites and
 * sorting orders. Game.Level loads a level and returns its script; Game.Item and Game.Get read
 * that script's lists by field name. Pouring oil with the Jug is done first in each test, because
 * the bread is checked only after the pan has oil. Timings are checked on both sides of each
 * change by splitting the waits.
 */
using System.Collections.Generic;
using System.Linq;
using Example;
using UnityEngine;
using Xunit;
using static Example.Player;

namespace Tests
{
    /// <summary>The three kitchen families: Level1 (levels 1, 4, 8), Level2 (2, 6, 9), Level3 (3, 5, 7, 10).</summary>
    public class KitchenTests
    {
        [Theory]
        [InlineData(1)]
        [InlineData(2)]
        [InlineData(3)]
        public void Bread_cooks_at_4_s_burns_5_s_later_and_the_bin_takes_it_and_a_fresh_one_spawns(int level)
        {
            // The oil's x scale reaches 1 and the sandwich bowl slides to x = -3.63 within 5.5 s
            // of the pour.
            var script = Game.Level(level);
            Drag(Game.Find("Jug"), Game.Find("Pan"));
            Wait(5.5f);
            Assert.Equal(1f, Game.Find("Oil").transform.localScale.x, 3);
            Assert.Equal(-3.63f, Game.Find("BowlSandvich").transform.position.x, 3);

            var bread = Game.Item(script, "SandFinal", 0);
            // Sand holds the bread sprites: index 1 is the cooked look and 2 the burnt one.
            var sprites = Game.Get<List<Sprite>>(script, "Sand");
            Drag(bread, Game.Find("Pan"));
            // It settles on the pan in 0.5 s, cooks 4 s, then burns if left 5 s more.
            Wait(4.3f);
            // Counting from the drop: 0.5 s to settle plus 4 s of cooking gives 4.5 s, so at 4.3 s
            // the bread is still SandTagA and at 4.5 s it is SandTagB. It burns at 4.5 + 5 = 9.5
            // s, checked at 9.4 s and 9.5 s.
            Assert.Equal("SandTagA", bread.tag);
            Wait(0.2f);
            Assert.Equal("SandTagB", bread.tag);
            Assert.Same(sprites[1], bread.GetComponent<SpriteRenderer>().sprite);
            Wait(4.9f);
            Assert.Equal("SandTagB", bread.tag);
            Wait(0.1f);
            Assert.Equal("SandTagC", bread.tag);
            Assert.Same(sprites[2], bread.GetComponent<SpriteRenderer>().sprite);

            // Item2 is dropped on the same bin but is still there 2.6 s later, so the bin takes
            // only the bread. Sandvichnumber changes between 0.3 s and 0.6 s, when a fresh raw
            // SandFinal entry is added.
            Drag(bread, Game.Find("Dustbin"));
            var passing = Game.Find("Item2");
            Drag(passing, Game.Find("Dustbin"));
            Wait(0.3f);
            Assert.Equal(0, GameManager.Instance.Sandvichnumber);
            Wait(0.3f);
            Assert.Equal(1, GameManager.Instance.Sandvichnumber);
            Assert.Equal(2, Game.Get<List<GameObject>>(script, "SandFinal").Count);
            Assert.Equal("SandTagA", Game.Item(script, "SandFinal", 1).tag);
            Wait(2f);
            Assert.True(bread == null);
            Assert.True(passing != null);
        }

        [Fact]
        public void Burnt_meat_and_top_bread_smoke_on_the_pan()
        {
            var script = Game.Level(3);
            // The two messages bring meat and a top bread into play before both go onto the pan.
            script.SendMessage("MeatFirst");
            script.SendMessage("SandFirst");
            var meat = Game.Item(script, "MeatFInal", 0);
            var top = Game.Item(script, "SandFinal1", 0);
            Drag(top, Game.Find("Pan"));
            Drag(meat, Game.Find("Pan"));
            // After 9.7 s both are burnt and smoking, while the first bread, never cooked, shows
            // no smoke.
            Wait(9.7f);
            Assert.Equal("MeatBlack SandBlack", meat.tag + " " + top.tag);
            Assert.True(meat.transform.GetChild(0).GetComponent<ParticleSystem>().isPlaying);
            Assert.True(top.transform.GetChild(0).GetComponent<ParticleSystem>().isPlaying);
            Assert.False(Game.Item(script, "SandFinal", 0).transform.GetChild(0).GetComponent<ParticleSystem>().isPlaying);
        }

        [Theory]
        [InlineData(1, "SandTagB CheseA KTag SaladTag Egg1 CucumberTag RedTag MeatTag1 SandB")]
        [InlineData(2, "SandTagB CheseA KTag SaladTag SaladTag1 Egg1 CucumberTag CucumberTag1 CucumberTag2 RedTag RedTag1 OnionTag OnionTag1 MeatTag1 SandB")]
        [InlineData(3, "SandTagB CheseA KTag SaladTag Egg1 CucumberTag CucumberTag1 CucumberTag2 RedTag RedTag1 OnionTag OnionTag1 MeatTag1 SandB")]
        public void The_sandwich_stacks_each_layer_in_its_order_and_packs_into_the_bag(int level, string layers)
        {
            Game.Level(level);
            // Kitchen.Stack builds the level's sandwich. Its layers are read as the MainItem
            // children's tags in child order, skipping Untagged children, so the expected strings
            // fix the stacking order.
            Kitchen.Stack(level);
            var main = Game.Find("MainItem");
            var stacked = Enumerable.Range(0, main.transform.childCount).Select(i => main.transform.GetChild(i).tag).Where(t => t != "Untagged");
            Assert.Equal(layers, string.Join(" ", stacked));
            // Indi2 is shown once the stack is complete.
            Assert.True(Game.Find("Indi2").GetComponent<SpriteRenderer>().enabled);

            // Tapping the finished sandwich destroys MainItem and scales ShoppingBeg to 0.37.
            Tap(main);
            Assert.True(main == null);
            Assert.Equal(0.37f, Game.Find("ShoppingBeg").transform.localScale.x, 3);
        }

        [Fact]
        public void A_dragged_item_follows_the_pointer_draws_on_top_and_snaps_back_on_release()
        {
            var script = Game.Level(1);
            Drag(Game.Find("Jug"), Game.Find("Pan"));
            Wait(5.5f);
            var bread = Game.Item(script, "SandFinal", 0);
            var start = bread.transform.position;
            var cam = Camera.main;

            // While held, the bread follows the pointer but keeps its own z and draws at
            // sortingOrder 51. On release it snaps back to where it started, at order 28.
            Engine.MouseDown(cam.WorldToScreenPoint(start));
            Frame();
            Engine.MouseMove(cam.WorldToScreenPoint(new Vector3(0, 3, 0)));
            Frame();
            Assert.Equal(new Vector3(0, 3, start.z), bread.transform.position);
            Assert.Equal(51, bread.GetComponent<SpriteRenderer>().sortingOrder);
            Engine.MouseUp();
            Frame();
            Assert.Equal(start, bread.transform.position);
            Assert.Equal(28, bread.GetComponent<SpriteRenderer>().sortingOrder);

            // A press and release with no movement between still stores the item's position in
            // GameManager.Instance.DFT.
            var item = Game.Find("Item2");
            Engine.MouseDown(cam.WorldToScreenPoint(item.transform.position));
            Engine.MouseUp();
            Frame();
            Assert.Equal(item.transform.position, GameManager.Instance.DFT);
        }
    }
}

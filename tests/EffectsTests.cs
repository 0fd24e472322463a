/*
 * Exercises the static effect helpers of ralsanix.elnerex and the AnimationBottle component inside
 * a loaded level scene, which supplies the named effect and sound objects. Thing builds a bare
 * object with the three components the switch helpers toggle. Most helpers take either a
 * GameObject or its name, and the tests use both forms. Tweens are sampled at their midpoints and
 * ends by advancing simulated time.
 */
using System.Linq;
using ralsanix;
using UnityEngine;
using Xunit;
using static Example.Player;

namespace Tests
{
    /// <summary>The effect helpers of ralsanix.elnerex, and AnimationBottle, in a kitchen's scene.</summary>
    public class EffectsTests
    {
        /// <summary>
        /// Gives the object a SpriteRenderer, a BoxCollider and a tk2dButton so the on/off switches
        /// and layer have parts to act on. The name is what the string overloads look the object up
        /// by.
        /// </summary>
        static GameObject Thing(string name, float x = 0, float y = 0)
        {
            var go = new GameObject(name);
            go.transform.position = new Vector3(x, y, 0);
            go.AddComponent<SpriteRenderer>();
            go.AddComponent<BoxCollider>();
            go.AddComponent<tk2dButton>();
            return go;
        }

        [Fact]
        public void Move_scale_rotate_path_and_move_to_end_where_they_should()
        {
            Game.Level(1);
            var a = Thing("A");
            var b = Thing("B", 3, -2);
            elnerex.move("A", 2, 3, 1);
            elnerex.scale(a, 2, 0.5f, 1);
            elnerex.rotate("A", 90, 1);
            Wait(0.5f);
            // Halfway through the 1 s move from x = 0 to x = 2, x is 1, so the motion is linear in
            // time.
            Assert.Equal(1f, a.transform.position.x, 2);
            Wait(0.5f);
            Assert.Equal(new Vector3(2, 3, 0), a.transform.position);
            // scale sets x and y only; z keeps its 1.
            Assert.Equal(new Vector3(2, 0.5f, 1), a.transform.localScale);
            Assert.Equal(90f, a.transform.eulerAngles.z, 3);

            // move_x and scale_y change one axis each: y stays 3 while x goes to -1.
            elnerex.move_x(a, -1, 0.5f);
            elnerex.scale_y("A", 4, 0.5f);
            Wait(0.5f);
            Assert.Equal(new Vector3(-1, 3, 0), a.transform.position);
            Assert.Equal(4f, a.transform.localScale.y, 3);

            // move_to aims at where B stands when called: B is moved to (5,5) right after, yet A
            // still ends at B's old (3,-2).
            elnerex.move_to(a, b, 1);
            b.transform.position = new Vector3(5, 5, 0);
            Wait(1f);
            Assert.Equal(new Vector3(3, -2, 0), a.transform.position);

            // The path is found by its pathName "walk". At 0.4 s A is still at x = 3, on its way
            // to the first node, and at 1 s it rests on the last node (0,0,0).
            var path = new GameObject("Path").AddComponent<iTweenPath>();
            path.pathName = "walk";
            path.nodes.AddRange(new[] { new Vector3(3, 0, 0), new Vector3(0, 0, 0) });
            elnerex.move_path("A", "walk", 1);
            Wait(0.4f);
            Assert.Equal(3f, a.transform.position.x, 2);
            Wait(0.6f);
            Assert.Equal(Vector3.zero, a.transform.position);
        }

        [Fact]
        public void Spin_shake_and_pop_loop_until_another_tween_replaces_them()
        {
            Game.Level(1);
            var a = Thing("A");
            // rotate_by turns A by 140° in the first 0.2 s and keeps going: 0.6 s later the angle
            // has changed again.
            elnerex.rotate_by("A", 1);
            Wait(0.2f);
            float turned = a.transform.eulerAngles.z;
            Assert.Equal(140f, turned, 1);
            Wait(0.6f);
            Assert.NotEqual(turned, a.transform.eulerAngles.z);

            // pop_up shrinks A to 0.8 at 0.5 s and is back to 1 at 1 s. pop_Stop, called at 1.25
            // s, leaves the scale at 1, and it stays there.
            elnerex.pop_up(a);
            Wait(0.5f);
            Assert.Equal(0.8f, a.transform.localScale.x, 3);
            Wait(0.5f);
            Assert.Equal(1f, a.transform.localScale.x, 3);
            Wait(0.25f);
            elnerex.pop_Stop("A");
            Wait(0.1f);
            Assert.Equal(1f, a.transform.localScale.x, 3);
            Wait(0.5f);
            Assert.Equal(1f, a.transform.localScale.x, 3);

            var b = Thing("B");
            // shake_x reaches 30° on x at 0.5 s and is between the ends at 0.75 s, so it swings
            // back rather than holding.
            elnerex.shake_x(b, 30, 0.5f);
            Wait(0.5f);
            Assert.Equal(30f, b.transform.eulerAngles.x, 2);
            Wait(0.25f);
            Assert.InRange(b.transform.eulerAngles.x, 0.1f, 29.9f);
        }

        [Fact]
        public void Call_out_fun_drops_the_object_then_sends_it_back_up()
        {
            var level = Game.Level(1);
            var a = Thing("A", 0, 4);
            // call_out_fun is a coroutine and needs a MonoBehaviour to run it. A drops from y = 4
            // to 1 by 1 s, is rising again by 2.5 s and is back at 4 by 3 s.
            level.StartCoroutine(elnerex.call_out_fun(a));
            Wait(1f);
            Assert.Equal(1f, a.transform.position.y, 3);
            Wait(1.5f);
            Assert.True(a.transform.position.y > 1f);
            Wait(0.5f);
            Assert.Equal(4f, a.transform.position.y, 3);
        }

        [Fact]
        public void Switches_turn_colliders_buttons_and_sprites_on_and_off_and_set_the_layer()
        {
            Game.Level(1);
            var a = Thing("A");
            // Name and object overloads are mixed so both forms of each switch are covered.
            elnerex.col_off("A");
            elnerex.but_off(a);
            elnerex.sprite_off("A");
            Assert.False(a.GetComponent<BoxCollider>().enabled || a.GetComponent<tk2dButton>().enabled || a.GetComponent<SpriteRenderer>().enabled);
            elnerex.col_on(a);
            elnerex.but_on("A");
            elnerex.sprite_on(a);
            Assert.True(a.GetComponent<BoxCollider>().enabled && a.GetComponent<tk2dButton>().enabled && a.GetComponent<SpriteRenderer>().enabled);
            // layer sets the SpriteRenderer's sortingOrder to the number given.
            elnerex.layer("A", 12);
            Assert.Equal(12, a.GetComponent<SpriteRenderer>().sortingOrder);
        }

        [Fact]
        public void Particles_voices_click_and_hit_play_their_named_objects()
        {
            Game.Level(1);
            // A named object counts as playing through its ParticleSystem if it has one; otherwise
            // the ?? falls through to its AudioSource.
            bool Playing(string name) { return Game.Find(name).GetComponent<ParticleSystem>()?.isPlaying ?? Game.Find(name).GetComponent<AudioSource>().isPlaying; }
            elnerex.particles_2();
            // particles_2 starts only the second set; particles_set_1 stays off until particles_1.
            Assert.True(Playing("particles_3") && Playing("particles_set_2") && Playing("last_2 (1)"));
            Assert.False(Playing("particles_set_1"));
            elnerex.particles_1();
            Assert.True(Playing("particle_1") && Playing("particles_set_1"));
            elnerex.amazing_u();
            elnerex.splendid();
            Assert.True(Playing("Amazing you did it") && Playing("Splendid"));
            // amazing_u plays "Amazing you did it" and never the object named "Amazing".
            Assert.False(Playing("Amazing"));

            // The 18 click sounds are click-1 to click-11, Click-12 and click_1 to click_6. All
            // are stopped first, so exactly one playing afterwards shows click picks a single one.
            var clicks = Enumerable.Range(1, 11).Select(i => "click-" + i).Concat(new[] { "Click-12" }).Concat(Enumerable.Range(1, 6).Select(i => "click_" + i)).ToArray();
            foreach (var name in clicks) Game.Find(name).GetComponent<AudioSource>().Stop();
            elnerex.click();
            Assert.Single(clicks, Playing);

            var target = Thing("Target", 2, -1);
            // hit moves the Hit_03 effect onto the named target's position and plays it there.
            elnerex.hit("Target");
            Assert.Equal(target.transform.position, Game.Find("Hit_03").transform.position);
            Assert.True(Playing("Hit_03"));
        }

        [Fact]
        public void StopAnimation_after_a_sauce_stops_the_pour_slides_the_bottle_away_and_removes_it()
        {
            // Level 2 is used because its scene has the sauce bottles.
            Game.Level(2);
            var bottle = Game.Find("Bottle1");
            var pour = bottle.transform.GetChild(0).gameObject;
            // Brought in beside the plate, as the top bread's step does.
            bottle.transform.position = new Vector3(-3.43f, -0.5f, 0);
            // Dropping the bottle on the plate starts its Animator.
            Drag(bottle, Game.Find("Plate"));
            Assert.True(bottle.GetComponent<Animator>().enabled);
            Wait(1.5f);
            var x = bottle.transform.position.x;
            // StopAnimation turns the Animator off at once. By the next frame the pour child is
            // destroyed and the bottle has moved right, and it is destroyed within 0.2 s.
            bottle.GetComponent<AnimationBottle>().StopAnimation();
            Assert.False(bottle.GetComponent<Animator>().enabled);
            Frame();
            Assert.True(pour == null);
            Assert.True(bottle.transform.position.x > x);
            Wait(0.2f);
            Assert.True(bottle == null);
        }
    }
}

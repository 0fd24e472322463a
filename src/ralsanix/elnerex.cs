/*
 * Static helpers that drive scene objects in one call. They run iTween tweens for moving,
 * rotating, scaling, looping spins and shakes, pulsing and path following. They also toggle
 * BoxCollider, tk2dButton and SpriteRenderer, set sorting order, and play sounds and particles on
 * objects with fixed names. Most helpers come in pairs: one takes a GameObject, and the other
 * takes a name that GameObject.Find resolves on each call. The only state kept is the current
 * banner ad, which ShowAddBanner replaces on every call.
 */
using System.Collections;
using UnityEngine;
using System;
using GoogleMobileAds.Api;

namespace ralsanix
{
    public class elnerex
    {
        /// <summary>
        /// Move the Object to Target Position
        /// </summary>
        public static void move(string str, float val_1, float val_2, float t)
        {
            // GameObject.Find only finds active objects and returns null when none has the name,
            // so the .gameObject access then throws; the same holds for every name-based overload
            // here. Only x and y are given, so z keeps its value while the object moves in world
            // space at linear ease over t seconds.
            iTween.MoveTo(GameObject.Find(str).gameObject, iTween.Hash(new object[]
                { "x", val_1, "y", val_2, "easetype", iTween.EaseType.linear, "time", t }));
        }

        /// <summary>
        /// obj.gameObject is obj itself, so this overload tweens the passed object directly.
        /// </summary>
        public static void move(GameObject obj, float val_1, float val_2, float t)
        {
            iTween.MoveTo(obj.gameObject, iTween.Hash(new object[] { "x", val_1, "y", val_2, "easetype", iTween.EaseType.linear, "time", t }));
        }

        /// <summary>
        /// Only x is given, so y and z stay where they are during the move; move_y below works the
        /// same way for y.
        /// </summary>
        public static void move_x(string str, float val, float t)
        {
            iTween.MoveTo(GameObject.Find(str).gameObject, iTween.Hash(new object[]
                { "x", val, "easetype", iTween.EaseType.linear, "time", t}));
        }

        public static void move_x(GameObject obj, float val, float t)
        {
            iTween.MoveTo(obj.gameObject, iTween.Hash(new object[] { "x", val, "easetype", iTween.EaseType.linear, "time", t }));
        }

        public static void move_y(string str, float val, float t)
        {
            iTween.MoveTo(GameObject.Find(str).gameObject, iTween.Hash(new object[]
                {"y", val, "easetype", iTween.EaseType.linear, "time", t}));
        }

        public static void move_y(GameObject obj, float val, float t)
        {
            iTween.MoveTo(obj.gameObject, iTween.Hash(new object[] { "y", val, "easetype", iTween.EaseType.linear, "time", t }));
        }

        /// <summary>
        /// RotateTo sets an absolute z angle in degrees, so rotate(obj, 90, 1) turns the object to
        /// 90 in one second from whatever angle it has, leaving x and y unchanged.
        /// </summary>
        public static void rotate(string str, float val, float t)
        {
            iTween.RotateTo(GameObject.Find(str).gameObject, iTween.Hash(new object[]
                { "z", val, "easetype", iTween.EaseType.linear, "time", t }));
        }

        public static void rotate(GameObject obj, float val, float t)
        {
            iTween.RotateTo(obj.gameObject, iTween.Hash(new object[] { "z", val, "easetype", iTween.EaseType.linear, "time", t }));
        }

        public static void rotate_by(string str, float val)
        {
            // Unlike RotateTo, RotateBy counts val in full turns, so a val of 1 is one 360-degree
            // spin per cycle. The speed of 700 sets the pace in place of a fixed time, and loop
            // restarts each cycle, so the spin continues until the tween is stopped.
            iTween.RotateBy(GameObject.Find(str).gameObject, iTween.Hash(new object[]
                { "z", val, "easetype", iTween.EaseType.linear , "speed",700f,"looptype",iTween.LoopType.loop}));
        }

        public static void rotate_by(GameObject obj, float val)
        {
            iTween.RotateBy(obj.gameObject, iTween.Hash(new object[] { "z", val, "easetype", iTween.EaseType.linear, "speed", 700f, "looptype", iTween.LoopType.loop }));
        }

        /// <summary>
        /// Scale and its x and y variants tween local scale to absolute values, so scale(obj, 2, 2,
        /// 1) doubles a unit-scaled sprite over one second and leaves z unchanged.
        /// </summary>
        public static void scale(string str, float val_1, float val_2, float t)
        {
            iTween.ScaleTo(GameObject.Find(str).gameObject, iTween.Hash(new object[]
                { "x", val_1, "y", val_2, "easetype", iTween.EaseType.linear, "time", t }));
        }

        public static void scale(GameObject obj, float val_1, float val_2, float t)
        {
            iTween.ScaleTo(obj.gameObject, iTween.Hash(new object[] { "x", val_1, "y", val_2, "easetype", iTween.EaseType.linear, "time", t }));
        }

        public static void scale_x(string str, float val, float t)
        {
            iTween.ScaleTo(GameObject.Find(str).gameObject, iTween.Hash(new object[]
                { "x", val, "easetype", iTween.EaseType.linear, "time", t }));
        }

        public static void scale_x(GameObject obj, float val, float t)
        {
            iTween.ScaleTo(obj.gameObject, iTween.Hash(new object[] { "x", val, "easetype", iTween.EaseType.linear, "time", t }));
        }

        public static void scale_y(string str, float val, float t)
        {
            iTween.ScaleTo(GameObject.Find(str).gameObject, iTween.Hash(new object[]
                { "y", val, "easetype", iTween.EaseType.linear, "time", t }));
        }

        public static void scale_y(GameObject obj, float val, float t)
        {
            iTween.ScaleTo(obj.gameObject, iTween.Hash(new object[] { "y", val, "easetype", iTween.EaseType.linear, "time", t }));
        }

        public static void shake(string str, float val_1, float val_2, float t)
        {
            // Every shake overload is a looping RotateTo: it turns the object to the given
            // absolute angles over t seconds, jumps back to the start rotation and repeats. The
            // motion goes on until the tween is stopped, and any axis that is not passed is left
            // alone.
            iTween.RotateTo(GameObject.Find(str).gameObject, iTween.Hash(new object[]
                { "x", val_1, "y", val_2, "easetype", iTween.EaseType.linear, "time", t, "looptype", iTween.LoopType.loop}));

        }

        public static void shake(GameObject obj, float val_1, float val_2, float t)
        {
            iTween.RotateTo(obj.gameObject, iTween.Hash(new object[] { "x", val_1, "y", val_2, "easetype", iTween.EaseType.linear, "time", t, "looptype", iTween.LoopType.loop }));

        }

        public static void shake_x(string str, float val, float t)
        {
            iTween.RotateTo(GameObject.Find(str).gameObject, iTween.Hash(new object[]
                { "x", val, "easetype",iTween.EaseType.linear, "time", t, "looptype", iTween.LoopType.loop}));

        }

        public static void shake_x(GameObject obj, float val, float t)
        {
            iTween.RotateTo(obj.gameObject, iTween.Hash(new object[] { "x", val, "easetype", iTween.EaseType.linear, "time", t, "looptype", iTween.LoopType.loop }));

        }

        public static void shake_y(string str, float val, float t)
        {
            iTween.RotateTo(GameObject.Find(str).gameObject, iTween.Hash(new object[]
                { "y", val, "easetype", iTween.EaseType.linear, "time", t, "looptype", iTween.LoopType.loop}));

        }

        public static void shake_y(GameObject obj, float val, float t)
        {
            iTween.RotateTo(obj.gameObject, iTween.Hash(new object[] { "y", val, "easetype", iTween.EaseType.linear, "time", t, "looptype", iTween.LoopType.loop }));

        }

        public static void shake_z(string str, float val, float t)
        {
            iTween.RotateTo(GameObject.Find(str).gameObject, iTween.Hash(new object[]
                { "z", val, "easetype", iTween.EaseType.linear, "time", t, "looptype", iTween.LoopType.loop}));

        }

        public static void shake_z(GameObject obj, float val, float t)
        {
            iTween.RotateTo(obj.gameObject, iTween.Hash(new object[] { "z", val, "easetype", iTween.EaseType.linear, "time", t, "looptype", iTween.LoopType.loop }));

        }

        /// <summary>
        /// These toggles use the GetComponent result directly, so they throw when the object lacks
        /// that component; the name-based forms also throw when Find returns null.
        /// </summary>
        public static void col_on(string str) { GameObject.Find(str).gameObject.GetComponent<BoxCollider>().enabled = true; }
        public static void col_on(GameObject obj) { obj.gameObject.GetComponent<BoxCollider>().enabled = true; }

        public static void col_off(string str) { GameObject.Find(str).gameObject.GetComponent<BoxCollider>().enabled = false; }
        public static void col_off(GameObject obj) { obj.gameObject.GetComponent<BoxCollider>().enabled = false; }

        public static void but_off(string str) { GameObject.Find(str).gameObject.GetComponent<tk2dButton>().enabled = false; }
        public static void but_off(GameObject obj) { obj.gameObject.GetComponent<tk2dButton>().enabled = false; }

        public static void but_on(string str) { GameObject.Find(str).gameObject.GetComponent<tk2dButton>().enabled = true; }
        public static void but_on(GameObject obj) { obj.gameObject.GetComponent<tk2dButton>().enabled = true; }

        public static void sprite_on(string str) { GameObject.Find(str).gameObject.GetComponent<SpriteRenderer>().enabled = true; }
        public static void sprite_on(GameObject obj) { obj.gameObject.GetComponent<SpriteRenderer>().enabled = true; }

        public static void sprite_off(string str) { GameObject.Find(str).gameObject.GetComponent<SpriteRenderer>().enabled = false; }
        public static void sprite_off(GameObject obj) { obj.gameObject.GetComponent<SpriteRenderer>().enabled = false; }

        /// <summary>
        /// Sets SpriteRenderer.sortingOrder, where a higher value draws on top within the same
        /// sorting layer; GameObject.layer is not touched.
        /// </summary>
        public static void layer(string str, int n) { GameObject.Find(str).gameObject.GetComponent<SpriteRenderer>().sortingOrder = n; }
        public static void layer(GameObject obj, int n) { obj.gameObject.GetComponent<SpriteRenderer>().sortingOrder = n; }

        /// <summary>
        /// Each particles helper plays one sound and one or more particle systems found by name,
        /// and all three end by playing the same last_2 (1) system.
        /// </summary>
        public static void particles_1()
        {
            GameObject.Find("particle_1").GetComponent<AudioSource>().Play();
            GameObject.Find("particles_set_1").GetComponent<ParticleSystem>().Play();
            GameObject.Find("last_2 (1)").GetComponent<ParticleSystem>().Play();
        }

        public static void particles_2()
        {
            GameObject.Find("particles_3").GetComponent<AudioSource>().Play();
            GameObject.Find("particles_set_2").GetComponent<ParticleSystem>().Play();
            GameObject.Find("last_2 (1)").GetComponent<ParticleSystem>().Play();
        }

        public static void particles_3()
        {
            GameObject.Find("particles_3").GetComponent<AudioSource>().Play();
            GameObject.Find("last_2 (1)").GetComponent<ParticleSystem>().Play();
        }

        /// <summary>
        /// Each praise helper plays the AudioSource on one named object, so these names must match
        /// the scene exactly, spaces and case included.
        /// </summary>
        public static void amazing()
        {
            GameObject.Find("Amazing").GetComponent<AudioSource>().Play();
        }

        public static void amazing_u()
        {
            GameObject.Find("Amazing you did it").GetComponent<AudioSource>().Play();
        }

        public static void fantastic()
        {
            GameObject.Find("Fantastic").GetComponent<AudioSource>().Play();
        }

        public static void good_job()
        {
            GameObject.Find("Great job").GetComponent<AudioSource>().Play();
        }

        public static void nice()
        {
            GameObject.Find("Nice work").GetComponent<AudioSource>().Play();
        }

        public static void very_good()
        {
            GameObject.Find("Very good").GetComponent<AudioSource>().Play();
        }

        public static void outstanding()
        {
            GameObject.Find("Outstanding").GetComponent<AudioSource>().Play();
        }

        public static void splendid()
        {
            GameObject.Find("Splendid").GetComponent<AudioSource>().Play();
        }
        
        public static void click()
        { 
        	// With int arguments Random.Range excludes the upper bound, so clicknum runs from 1 to
        	// 18 and each branch below can be picked with equal chance.
        	int clicknum = UnityEngine.Random.Range(1,19);
        	// Example: 12 plays Click-12, which has a capital C, and 13 to 18 play the underscore
        	// names click_1 to click_6.
        	if (clicknum == 1)
        		GameObject.Find("click-1").GetComponent<AudioSource>().Play();
        	else if (clicknum == 2)
        	    GameObject.Find("click-2").GetComponent<AudioSource>().Play();
            else if (clicknum == 3)
        	    GameObject.Find("click-3").GetComponent<AudioSource>().Play();
            else if (clicknum == 4)
        	    GameObject.Find("click-4").GetComponent<AudioSource>().Play();
            else if (clicknum == 5)
        	    GameObject.Find("click-5").GetComponent<AudioSource>().Play();
        	else if (clicknum == 6)
        	    GameObject.Find("click-6").GetComponent<AudioSource>().Play();
        	else if (clicknum == 7)
        	    GameObject.Find("click-7").GetComponent<AudioSource>().Play();
            else if (clicknum == 8)
        	    GameObject.Find("click-8").GetComponent<AudioSource>().Play();
            else if (clicknum == 9)
        	    GameObject.Find("click-9").GetComponent<AudioSource>().Play();
            else if (clicknum == 10)
        	    GameObject.Find("click-10").GetComponent<AudioSource>().Play();
        	else if (clicknum == 11)
        	    GameObject.Find("click-11").GetComponent<AudioSource>().Play();
        	else if (clicknum == 12)
        	    GameObject.Find("Click-12").GetComponent<AudioSource>().Play();
            else if (clicknum == 13)
        	    GameObject.Find("click_1").GetComponent<AudioSource>().Play();
            else if (clicknum == 14)
        	    GameObject.Find("click_2").GetComponent<AudioSource>().Play();
            else if (clicknum == 15)
        	    GameObject.Find("click_3").GetComponent<AudioSource>().Play();
        	else if (clicknum == 16)
        	    GameObject.Find("click_4").GetComponent<AudioSource>().Play();
        	else if (clicknum == 17)
        	    GameObject.Find("click_5").GetComponent<AudioSource>().Play();
        	else if (clicknum == 18)
        	    GameObject.Find("click_6").GetComponent<AudioSource>().Play();
        }
        
        public static void hit(string ob){
        // Hit_03 is first moved to the target's position and its particle system played there, so
        // the burst appears on the hit object; both lines look it up by name again.
        GameObject.Find("Hit_03").transform.position = GameObject.Find(ob).gameObject.transform.position; 
        GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();
        }
        public static void hit(GameObject ob){
        GameObject.Find("Hit_03").transform.position = ob.gameObject.transform.position; 
        GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();
        }

        public static void pop_up(string str)
        {
            // The object scales x and y to 0.8 over half a second and back, with pingPong
            // repeating this until stopped.
            iTween.ScaleTo(GameObject.Find(str), iTween.Hash(new object[]
               { "x", 0.8f, "y", 0.8f, "easetype", iTween.EaseType.linear, "time", 0.5f, "looptype", iTween.LoopType.pingPong }));


        }

        public static void pop_up(GameObject obj)
        {
            iTween.ScaleTo(obj, iTween.Hash(new object[]
               { "x", 0.8f, "y", 0.8f, "easetype", iTween.EaseType.linear, "time", 0.5f, "looptype", iTween.LoopType.pingPong }));


        }

        /// <summary>
        /// Tweens x and y scale to 1 over 0.1 seconds, leaving z as it is.
        /// </summary>
        public static void pop_Stop(string str)
        {
            iTween.ScaleTo(GameObject.Find(str), iTween.Hash(new object[]
               { "x", 1f, "y", 1f, "easetype", iTween.EaseType.linear, "time", 0.1f}));


        }

        public static void pop_Stop(GameObject obj)
        {
            iTween.ScaleTo(obj, iTween.Hash(new object[]
               { "x", 1f, "y", 1f, "easetype", iTween.EaseType.linear, "time", 0.1f }));


        }

        //Used to Move Objects on a Path
        public static void move_path(GameObject obj, string path_name, float t)
        {
            // iTweenPath.GetPath returns the node positions of the named path, and the object
            // passes through them in order at linear ease over t seconds.
            iTween.MoveTo(obj.gameObject, iTween.Hash(new object[] { "path", iTweenPath.GetPath(path_name), "easetype", iTween.EaseType.linear, "time", t }));

        }

        public static void move_path(string obj, string path_name, float t)
        {
            iTween.MoveTo(GameObject.Find(obj), iTween.Hash(new object[] { "path", iTweenPath.GetPath(path_name), "easetype", iTween.EaseType.linear, "time", t }));
        }

        //Used to move objet to other object
        public static void move_to(GameObject ob, GameObject ob2, float t)
        {
            // ob2's position is read once when the call is made, so if ob2 moves later, ob still
            // heads for the old spot.
            iTween.MoveTo(ob, iTween.Hash(new object[]
{ "position", ob2.gameObject.transform.position, "easetype", iTween.EaseType.linear, "time", t }));
        }

        public static void move_to(string ob, string ob2, float t)
        {
            iTween.MoveTo(GameObject.Find(ob), iTween.Hash(new object[]
{ "position", GameObject.Find(ob2).gameObject.transform.position, "easetype", iTween.EaseType.linear, "time", t }));
        }

        public enum BannerPosition { Top, BottomLeft, BOTTOM }

        /// <summary>
        /// The banner shown last; a new call replaces it.
        /// </summary>
        public static BannerView bannerView;

        /// <summary>
        /// Shows a banner ad at the given position.
        /// </summary>
        public static void ShowAddBanner(BannerPosition position)
        {
            // The previous banner is destroyed first, so only one stays alive; on the first call
            // bannerView is null and nothing is destroyed.
            if (bannerView != null)
            {
                bannerView.Destroy();
            }
            // Top maps to AdPosition.Top and BottomLeft to AdPosition.BottomLeft; BOTTOM and any
            // other value fall through to AdPosition.Bottom.
            AdPosition adPosition = position == BannerPosition.Top ? AdPosition.Top
                : position == BannerPosition.BottomLeft ? AdPosition.BottomLeft : AdPosition.Bottom;
            // banner_id is a static field declared below; static field initializers run before the
            // class's statics are first used, so it already holds its value here.
            bannerView = new BannerView(banner_id, AdSize.Banner, adPosition);
            bannerView.LoadAd(new AdRequest.Builder().Build());
        }

        public static string banner_id = "YOUR_BANNER_AD_UNIT_ID";

        #region Call Outside Function
        /// <summary>
        /// As a coroutine, this does nothing until a MonoBehaviour passes it to StartCoroutine. It
        /// springs obj to y 1 over one second, then waits two seconds counted from that start, so
        /// the object rests for about one second.
        /// </summary>
        public static IEnumerator call_out_fun(GameObject obj)
        {
            iTween.MoveTo(obj, iTween.Hash(new object[]
             {"y", 1f, "easetype", iTween.EaseType.spring, "time", 1f}));
            yield return new WaitForSeconds(2f);
            // The second tween springs obj to y 4 over one second, so the full sequence takes
            // about three seconds.
            iTween.MoveTo(obj, iTween.Hash(new object[]
             {"y", 4f, "easetype", iTween.EaseType.spring, "time", 1f}));
        }
        #endregion
    }
}

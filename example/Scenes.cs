/*
 * Builds in code the objects of whichever scene the engine asks for: Start registers Load as the
 * engine's scene loader and asks for the main menu, and Load turns each scene name into a call to
 * MainMenu, Loading, Selection or Kitchen. The builders stack on one another: Obj names, places
 * and parents an object, Sprite adds a renderer, Box a trigger collider, and Item or Button make
 * it draggable or tappable. Kitchen passes some finished objects to Engine.Prefab, which keeps
 * them out of the scene for the level scripts to clone, and then fills the level script's fields
 * through Set as the inspector would. Only the music object outlives a scene change.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    /// <summary>
    /// Unity's part in loading a scene: builds the objects that each scene would hold, named as the
    /// scripts find them, with their scripts, components, colliders, tags, inspector fields and
    /// prefabs (blank sprites). Scenes as the code numbers them: "MainMenu", "LoadingScene", 1 and
    /// 23 the level selection, n + 1 level n, and the replay scenes that Re names.
    /// </summary>
    public static class Scenes
    {
        public const string StoreUrl = "https://play.google.com/store/apps/details?id=com.example.kitchengame";
        public const string MoreUrl = "https://play.google.com/store/apps/developer?id=Example+Studio";

        /// <summary>
        /// Replay scene numbers mapped to the level whose kitchen they rebuild; scene 15, for
        /// example, gives Kitchen(3). A numeric name found neither here nor among 1, 23 and 2 to 11
        /// reaches Load's last branch and builds nothing.
        /// </summary>
        static readonly Dictionary<int, int> Replays = new Dictionary<int, int>
        {
            { 12, 1 }, { 13, 2 }, { 15, 3 }, { 16, 4 }, { 17, 5 }, { 18, 6 }, { 19, 7 }, { 20, 8 }, { 21, 9 }, { 22, 10 },
        };

        /// <summary>Sets this loader on the engine and loads the main menu.</summary>
        public static void Start()
        {
            // The loader has to be set before the first LoadLevel, because Engine.LoadScene throws
            // InvalidOperationException when it finds no loader.
            Engine.SetSceneLoader(Load);
            Application.LoadLevel("MainMenu");
            Player.Frame();
        }

        /// <summary>The scene loader: builds the scene of that name.</summary>
        public static void Load(string name)
        {
            Console.WriteLine("[scene " + name + "]");
            // The checks run in this order, so "1" is taken as the level selection before the
            // numeric range is tried. "2" to "11" give levels 1 to 10 (for "4", n - 1 = 3). A name
            // like "12" fails the range test and is looked up in Replays, giving level 1.
            if (name == "MainMenu") MainMenu();
            else if (name == "LoadingScene") Loading();
            else if (name == "1" || name == "23") Selection();
            else if (int.TryParse(name, out int n) && n >= 2 && n <= 11) Kitchen(n - 1);
            else if (int.TryParse(name, out n) && Replays.ContainsKey(n)) Kitchen(Replays[n]);
            else Console.WriteLine("[scene " + name + " is not in the build]");
        }

        // ---- small builders ----
        static GameObject Obj(string name, float x, float y, GameObject parent = null, string tag = null)
        {
            var go = new GameObject(name);
            if (parent != null) go.transform.parent = parent.transform;
            // The parent is attached first, so x and y are world coordinates. z keeps whatever the
            // new transform had, which is why callers that need a depth (the camera, the pan, the
            // plate, the bin, the popups) set position again afterwards.
            go.transform.position = new Vector3(x, y, go.transform.position.z);
            if (tag != null) go.tag = tag;
            return go;
        }

        static GameObject Sprite(string name, float x, float y, GameObject parent = null, string tag = null, int order = 0)
        {
            var go = Obj(name, x, y, parent, tag);
            var r = go.AddComponent<SpriteRenderer>();
            // Each sprite is a blank one named after its object. In Engine.Under, the sorting
            // order also decides which of several colliders under a tap wins when they are
            // otherwise level.
            r.sprite = Blank(name);
            r.sortingOrder = order;
            return go;
        }

        static Sprite Blank(string name) { return new Sprite { name = name }; }

        /// <summary>
        /// Boxes are 0.2 deep and are triggers by default; Engine.Triggers reports an overlap only
        /// when at least one collider of the pair is a trigger.
        /// </summary>
        static BoxCollider Box(GameObject go, float w, float h, bool trigger = true)
        {
            var c = go.AddComponent<BoxCollider>();
            c.size = new Vector3(w, h, 0.2f);
            c.isTrigger = trigger;
            return c;
        }

        static tk2dButton Button(GameObject go, GameObject target, string message, object value = null)
        {
            // A default 1.5 by 0.8 box is added only when none is there, so a caller that sized
            // its own box first, such as the level buttons (1.5 by 1.5) or MainItem, keeps it.
            if (go.GetComponent<BoxCollider>() == null) Box(go, 1.5f, 0.8f);
            var b = go.AddComponent<tk2dButton>();
            b.targetObject = target;
            b.messageName = message;
            b.messageValue = value;
            return b;
        }

        static GameObject Sound(string name) { var go = Obj(name, 0, 0); go.AddComponent<AudioSource>(); return go; }
        static GameObject Particles(string name, GameObject parent = null)
        {
            var go = Obj(name, 0, 0, parent);
            go.AddComponent<ParticleSystem>();
            return go;
        }

        static void Camera()
        {
            // Tagged MainCamera so that Camera.main finds it. Engine.Under returns null without a
            // main camera, so a scene built without this call takes no taps.
            var cam = Obj("Main Camera", 0, 0, null, "MainCamera");
            cam.transform.position = new Vector3(0, 0, -10);
            cam.AddComponent<Camera>();
        }

        /// <summary>The music, kept from scene to scene once made.</summary>
        static void Music()
        {
            // Looked up by name first, so coming back to a scene whose music was kept from an
            // earlier load does not make a second BGS.
            if (GameObject.Find("BGS") != null) return;
            var bgs = Sound("BGS");
            UnityEngine.Object.DontDestroyOnLoad(bgs);
        }

        static void Set(object target, string field, object value)
        {
            // Reaches public and non-public instance fields of the script's own type. GetField
            // gives null for a name the type does not have, and SetValue on that null throws
            // NullReferenceException, which stops the Kitchen build at that field.
            target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
        }

        static GameObject Item(string name, float x, float y, string tag, GameObject parent, int order = 28, float w = 1f, float h = 1f)
        {
            // Every pickup is a tagged sprite with a trigger box (1 by 1 unless given), a
            // kinematic Rigidbody and a Drag component, at sorting order 28 unless given; Piece
            // and Cookable in Kitchen build on this.
            var go = Sprite(name, x, y, parent, tag, order);
            Box(go, w, h);
            go.AddComponent<Rigidbody>().isKinematic = true;
            go.AddComponent<Drag>();
            return go;
        }

        // ---- the scenes ----
        public static void MainMenu()
        {
            Camera();
            Music();
            var menu = Obj("MainMenu", 0, 0);
            menu.AddComponent<MainMenu>();
            var play = Sprite("Play", 0, 0);
            Button(play, menu, "PlayBtn");
            var go = Sprite("Go", 0, -1.2f, play);
            // Go and Glow are children of Play with their renderers off. Only the renderer is
            // hidden, so Go's collider stays enabled, and the engine picks what a tap hits from
            // colliders alone.
            go.GetComponent<SpriteRenderer>().enabled = false;
            Button(go, menu, "Next");
            Sprite("Glow", 0, 0.2f, play).GetComponent<SpriteRenderer>().enabled = false;
            var rate = Sprite("Rate", -3, -3.5f);
            Button(rate, menu, "R");
            var more = Sprite("More", 3, -3.5f);
            Button(more, menu, "M");

            var exit = Obj("ExitPopUp", 0, 0);
            var popup = exit.AddComponent<ExitPopUp>();
            var bg = Obj("ExitPopBg", 0, 0);
            // The exit popup's background sits at z -1, nearer the camera at -10 than the menu
            // buttons. Its four buttons are its children and send their messages to the ExitPopUp
            // object rather than to MainMenu.
            bg.transform.position = new Vector3(0, 0, -1);
            bg.AddComponent<Image>().color = new Color(0.5f, 0.5f, 0.5f, 1f);
            Button(Sprite("Yes", -1.5f, -1, bg), exit, "YesButton");
            Button(Sprite("No", 1.5f, -1, bg), exit, "NoButton");
            Button(Sprite("RateUs", -1.5f, -2.2f, bg), exit, "rateButton");
            Button(Sprite("MoreFun", 1.5f, -2.2f, bg), exit, "moreFunButton");
            popup.ExitPopBg = bg;
            popup.playOfMainPage = play;
            popup.rateOfMainPage = rate;
            popup.moreFunOfMainPage = more;
            popup.buttonAudioSource = exit.AddComponent<AudioSource>();
            popup.buttonClickSound = new AudioClip { name = "ButtonClick" };
            popup.RateUs_Android = StoreUrl;
            popup.MoreFun_Android = MoreUrl;
        }

        public static void Loading()
        {
            Camera();
            Obj("LoadingScene", 0, 0).AddComponent<LoadingScene>();
            Sprite("Indicator", 0, -2).AddComponent<SaerchingIndicator>().speed = 180f;
        }

        public static void Selection()
        {
            Camera();
            Music();
            var selection = Obj("SelectionScript", 0, 0);
            selection.AddComponent<SelectionScript>();
            var popup = Sprite("RewardedPopUp", 0, 3);
            popup.AddComponent<Animator>().enabled = false;
            // One blank Lock sprite is shared by every rewarded button, as is the RewardedPopUp,
            // whose Animator starts disabled.
            var lockIcon = Blank("Lock");
            for (int n = 1; n <= 10; n++)
            {
                // Two rows of five, 3 apart: n = 1 gives (-6, 1), n = 5 gives (6, 1) and n = 6
                // wraps to (-6, -2).
                float x = -6 + 3 * ((n - 1) % 5), y = n <= 5 ? 1 : -2;
                var button = Sprite(n.ToString(), x, y);
                Box(button, 1.5f, 1.5f);
                var tk = Button(button, selection, "Btn", n);
                // Only level 1's button starts enabled. Levels 2 and 3 get a lock sprite drawn
                // above them at order 2; it has no collider, so it does not catch taps meant for
                // the button.
                if (n == 2 || n == 3)
                {
                    tk.enabled = false;
                    Sprite("Lock" + n, x, y, null, null, 2);
                }
                else if (n >= 4)
                {
                    // Levels 4 to 10 instead carry an ElneRex_Rewarded_tk2d holding the shared
                    // lock, the popup and a video icon made as a child of the button.
                    tk.enabled = false;
                    var rewarded = button.AddComponent<ElneRex_Rewarded_tk2d>();
                    rewarded.lockIcon = lockIcon;
                    rewarded.RewardedPopUp = popup;
                    rewarded.videoIcon = Sprite("VideoIcon" + n, x + 0.5f, y + 0.5f, button, null, 2);
                }
            }
        }

        /// <summary>The kitchen of level 1 to 10, with its family's scripts and its customers.</summary>
        public static void Kitchen(int level)
        {
            // Levels share script families. The family picks the suffix of the collision and
            // dustbin script names, "" for family 1 and "Level2" for family 2, so CollisionScript
            // or CollisionScriptLevel2.
            int family = Example.Kitchen.Family(level);
            string suffix = family == 1 ? "" : "Level" + family;
            var scripts = typeof(Level1).Assembly;
            // Types are looked up by bare name in the assembly that holds Level1, with
            // throwOnError set. A name that no type has throws TypeLoadException, and the scene
            // stops building there.
            Type Script(string name) { return scripts.GetType(name, true); }

            Camera();
            var world = Obj("GameObject", 0, 0);
            var levelObject = Obj("Level", 0, 0);
            var levelScript = levelObject.AddComponent(Script("Level" + family));

            // Sounds, particles and indicators that the scripts find by name.
            foreach (var name in new[] { "OilSound", "EggSound", "SaltSound", "KetchupSound", "particle_1", "particles_3",
                                         "Amazing", "Amazing you did it", "Fantastic", "Great job", "Nice work", "Very good", "Outstanding", "Splendid", "Click-12" })
                Sound(name);
            for (int i = 1; i <= 11; i++) Sound("click-" + i);
            for (int i = 1; i <= 6; i++) Sound("click_" + i);
            foreach (var name in new[] { "HitA", "HitAA", "HitAAA", "Hit_03", "SaltP", "Steam", "particles_set_1", "particles_set_2", "last_2 (1)" })
                Particles(name);
            Particles("JugPart").AddComponent<AudioSource>();
            // Indi1 to Indi4 sit hidden in a row at x -5 to -2, above everything else at order 60.
            for (int i = 1; i <= 4; i++) Sprite("Indi" + i, -6 + i, 4.3f, null, null, 60).GetComponent<SpriteRenderer>().enabled = false;
            var coin = Sprite("CoinFinal", 7, 4.3f, null, null, 60);
            coin.GetComponent<SpriteRenderer>().enabled = false;
            coin.AddComponent<Animator>().enabled = false;
            var coins = Obj("Coins", 7.8f, 4.3f).AddComponent<Text>();

            // The pan, the sandwich (its plate and MainItem), the bin and the bag.
            var pan = Sprite("Pan", -0.63f, -0.52f, world, null, 1);
            pan.transform.position = new Vector3(-0.63f, -0.52f, 1);
            Box(pan, 1.6f, 2.4f);
            pan.AddComponent(Script("CollisionScript" + suffix));
            Sprite("Oil", -0.63f, -0.52f, pan, null, 2).transform.localScale = Vector3.zero;
            var plate = Sprite("Plate", 3.2f, -0.3f, null, null, 1);
            plate.transform.position = new Vector3(3.2f, -0.3f, 1);
            Box(plate, 2.4f, 1.6f);
            plate.AddComponent(Script("CollisionMai" + suffix));
            var main = Obj("MainItem", 3.2f, -0.3f);
            var mainBox = Box(main, 2f, 1.5f);
            mainBox.size = new Vector3(2f, 1.5f, 2f);
            // MainItem's box is 2 deep rather than 0.2 and starts disabled. Engine.Colliders skips
            // disabled colliders, so MainItem takes neither taps nor triggers until a script
            // enables the box; after that, a tap sends Itempack to the level object.
            mainBox.enabled = false;
            Button(main, levelObject, "Itempack");
            Sprite("KetchupLayer", 3.2f, -0.1f, main, null, 30).transform.localScale = Vector3.zero;
            // Layer1 to Layer6 start fully transparent and stack upward, each drawn above the
            // last: i = 1 gives y 0.3 and order 39, i = 6 gives y 0.8 and order 44.
            for (int i = 1; i <= 6; i++)
                Sprite("Layer" + i, 3.2f, 0.2f + 0.1f * i, main, null, 38 + i).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            var bin = Sprite("Dustbin", 6.8f, -1.5f, null, null, 1);
            bin.transform.position = new Vector3(6.8f, -1.5f, 1);
            Box(bin, 1.4f, 1.6f);
            bin.AddComponent(Script("ColDustbin" + suffix));
            // The bag carries TagMain, the same tag as the main customer's second Want sprite, and
            // starts at zero scale.
            var bag = Item("ShoppingBeg", 3.2f, -2.4f, "TagMain", null, 40, 2f, 2f);
            bag.transform.localScale = Vector3.zero;

            // The tools that slide in when their step comes.
            Item("Jug", -6.5f, -2.3f, "OilTag", null, 30, 0.8f, 1f);
            Item("Salt", -7.16f, -0.41f, "SaltTag", null, 30, 0.6f, 0.8f);
            var ketchup = Item("Ketchup", -8f, -0.5f, "KTag", null, 30, 0.6f, 1f);
            Particles("KetchupDrops", ketchup);
            var peper = Item("Peper", -8f, -0.5f, "PeperTag", null, 30, 0.6f, 1f);
            Particles("PeperDust", peper);
            // Families after the first add sauce bottles tagged Sauce1 and up: three for family 2
            // and four for any later family. Each has a disabled Animator, an AnimationBottle and
            // a pouring particle with its own sound.
            if (family > 1)
                for (int i = 1; i <= (family == 2 ? 3 : 4); i++)
                {
                    var bottle = Item("Bottle" + i, -8f, -0.5f, "Sauce" + i, null, 30, 0.6f, 1f);
                    bottle.AddComponent<Animator>().enabled = false;
                    bottle.AddComponent<AnimationBottle>();
                    Particles("Pour" + i, bottle).AddComponent<AudioSource>();
                }

            // The bowls and what they hold; the pieces wait inactive until their step.
            var bowl = Sprite("BowlSandvich", -8f, -0.5f, null, null, 20);
            Sprite("BowlEgg", -8f, -0.1f, null, null, 20);
            // Pieces are children of a bowl or holder at order 29. They start inactive unless
            // active is set; hidden ones are active but at zero scale instead.
            GameObject Piece(string name, string tag, GameObject parent, bool active = false, bool hidden = false)
            {
                var piece = Item(name, -8f, -0.5f, tag, parent, 29);
                piece.SetActive(active);
                if (hidden) piece.transform.localScale = Vector3.zero;
                return piece;
            }
            var cheese = Piece("Cheese", "CheseA", bowl);
            var salad = Piece("Salad", "SaladTag", bowl);
            Piece("Salad1", "SaladTag1", bowl, true, true);
            GameObject cucumber, red;
            // Family 1 keeps the cucumber and the red piece straight in the bowl. Later families
            // put them under zero-scaled holders Cu1 and Re1 with numbered extra pieces, plus an
            // onion holder On1.
            if (family == 1)
            {
                cucumber = Piece("Cucumber", "CucumberTag", bowl);
                red = Piece("Red", "RedTag", bowl);
            }
            else
            {
                var cu = Obj("Cu1", -8f, -0.5f, bowl);
                cu.transform.localScale = Vector3.zero;
                cucumber = Piece("Cucumber", "CucumberTag", cu);
                Piece("Cucumber1", "CucumberTag1", cu, true, true);
                Piece("Cucumber2", "CucumberTag2", cu, true, true);
                var re = Obj("Re1", -8f, -0.5f, bowl);
                re.transform.localScale = Vector3.zero;
                red = Piece("Red", "RedTag", re);
                Piece("Red1", "RedTag1", re, true, true);
                var on = Obj("On1", -8f, -0.5f, bowl);
                on.transform.localScale = Vector3.zero;
                Piece("Onion1", "OnionTag", on, true, true);
                Piece("Onion2", "OnionTag1", on, true, true);
            }
            GameObject Cookable(string name, string tag, int order)
            {
                var go = Item(name, 0, 0, tag, null, order);
                Particles("Smoke", go);
                return go;
            }
            // The cookables become prefabs, out of the scene, for the level script to clone; each
            // keeps the Smoke particle made under it.
            var sandwich = Engine.Prefab(Cookable("Sandwich", "SandTagA", 28));
            var meat = Engine.Prefab(Cookable("Meat", "MeatTag", 35));
            var witch = Engine.Prefab(Cookable("Sandwich1", "SandA", 36));
            // A scene copy of Sandwich1 waits in the bowl as the first entry of SandFinal1. Piece
            // builds it at order 29, so it is raised to 36 and given its own Smoke to match the
            // witch prefab.
            var firstWitch = Piece("Sandwich1", "SandA", bowl);
            firstWitch.GetComponent<SpriteRenderer>().sortingOrder = 36;
            Particles("Smoke", firstWitch);
            var egg = Engine.Prefab(Item("Egg", 0, 0, "EggTag", null, 27, 0.6f, 0.6f));
            egg.AddComponent<Animator>().enabled = false;
            var panEgg = Engine.Prefab(Sprite("PanEgg", 0, 0, null, null, 27));
            Box(panEgg, 0.8f, 0.6f).enabled = false;
            panEgg.AddComponent<Rigidbody>().isKinematic = true;
            panEgg.AddComponent<Drag>();
            panEgg.transform.localScale = Vector3.zero;
            Particles("Smoke", panEgg);

            // The doors, the customers and the items they ask for.
            var doors = new[] { Sprite("Door1", 1.0f, 2.4f, null, null, 3), Sprite("Door2", 2.0f, 2.4f, null, null, 3) };
            doors[0].transform.eulerAngles = new Vector3(0, -76.05f, 0);
            doors[1].transform.eulerAngles = new Vector3(0, 76.05f, 0);
            Obj("ChracterObj", 0, 0);
            var items = Obj("RandomItems", 0, 0);
            // Item1 to Item6 stand 2 apart along the bottom, from x -5 to 5, each tagged with its
            // own name, as are the customers' Want sprites.
            for (int i = 1; i <= 6; i++) Item("Item" + i, -7 + 2 * i, -3.8f, "Item" + i, items, 28);
            // The customer script is chosen per level, not per family: ChractersCRIPT for level 1,
            // ChractersCRIPT4 for level 4.
            var customerScript = Script("ChractersCRIPT" + (level == 1 ? "" : level.ToString()));
            GameObject Customer(float x, string first, string second)
            {
                // Every customer has a 1.5 by 2.5 trigger box and, above it, an Order holding two
                // Want sprites whose tags name the two things it asks for.
                var c = Sprite("Customer", x, 2.2f, null, null, 5);
                Box(c, 1.5f, 2.5f);
                c.AddComponent(customerScript);
                var order = Sprite("Order", x, 3.8f, c, null, 6);
                Sprite("Want2", x + 0.3f, 3.8f, order, second, 7);
                Sprite("Want1", x - 0.3f, 3.8f, order, first, 7);
                Sprite("Bar", x, 0.8f, c, null, 6);
                Sprite("Shadow", x, 0.9f, c, null, 4);
                return c;
            }
            var mainCustomer = Customer(9.5f, "Item5", "TagMain");
            mainCustomer.AddComponent<Animator>().enabled = false;
            // The main customer starts at x 9.5 and carries two tweens that wait to be played by
            // id: "1" walks it to (5.5, 2.2) in 2 seconds, and "2" scales it to one in half a
            // second.
            var walk = mainCustomer.AddComponent<DOTweenAnimation>();
            walk.id = "1";
            walk.animationType = DOTweenAnimationType.Move;
            walk.endValueV3 = new Vector3(5.5f, 2.2f, 0);
            walk.duration = 2f;
            var grow = mainCustomer.AddComponent<DOTweenAnimation>();
            grow.id = "2";
            grow.animationType = DOTweenAnimationType.Scale;
            grow.endValueV3 = Vector3.one;
            grow.duration = 0.5f;
            // Both ordinary customers are prefabs at x 1.5, one asking for Item1 and Item2, the
            // other for Item3 and Item4; the first is also the level script's Prefab.
            var customers = new[] { Engine.Prefab(Customer(1.5f, "Item1", "Item2")), Engine.Prefab(Customer(1.5f, "Item3", "Item4")) };

            // The popups that end the level, with their Re and Next buttons.
            foreach (var name in new[] { "PopUpFinal", "PopUpFinal1" })
            {
                var popup = Sprite(name, 0, 0, null, null, 70);
                popup.transform.position = new Vector3(0, 0, -3);
                // Each popup has three star holders 1.5 apart, at x -1.5, 0 and 1.5, each with a
                // zero-scaled star inside. Its Re and Next buttons message the level object, and
                // the whole popup starts at zero scale, in front at z -3.
                for (int i = 0; i < 3; i++)
                {
                    var holder = Sprite("StarHolder" + i, -1.5f + 1.5f * i, 1.5f, popup, null, 71);
                    Sprite("Star", -1.5f + 1.5f * i, 1.5f, holder, null, 72).transform.localScale = Vector3.zero;
                }
                Button(Sprite("ReButton", -1.5f, -1.5f, popup, null, 71), levelObject, "Re");
                Button(Sprite("NextButton", 1.5f, -1.5f, popup, null, 71), levelObject, "Next");
                popup.transform.localScale = Vector3.zero;
            }

            // These writes take the inspector's place, so every family's level script must declare
            // each of these fields or Set throws. Lists the script fills during play start empty.
            Set(levelScript, "chracter", new List<GameObject> { mainCustomer });
            Set(levelScript, "Door", doors);
            Set(levelScript, "Prefab", customers[0]);
            Set(levelScript, "Sandvich", sandwich);
            // Three-sprite lists and arrays hold one food's looks in the order raw, cooked, burnt.
            Set(levelScript, "Sand", new List<Sprite> { Blank("Bread"), Blank("BreadCooked"), Blank("BreadBurnt") });
            Set(levelScript, "SandFinal", new List<GameObject>());
            Set(levelScript, "SandItems", new[] { cheese, salad, cucumber, red, meat });
            Set(levelScript, "EggS", egg);
            Set(levelScript, "EggFInal", new List<GameObject>());
            Set(levelScript, "EgPan", panEgg);
            Set(levelScript, "EgPanFinal", new List<GameObject>());
            Set(levelScript, "MeatFInal", new List<GameObject>());
            Set(levelScript, "Meatss", new[] { Blank("Meat"), Blank("MeatCooked"), Blank("MeatBurnt") });
            Set(levelScript, "witch", witch);
            Set(levelScript, "Sand1", new[] { Blank("Bread1"), Blank("Bread1Cooked"), Blank("Bread1Burnt") });
            Set(levelScript, "SandFinal1", new List<GameObject> { firstWitch });
            Set(levelScript, "ExtraItems", new List<Sprite>());
            Set(levelScript, "ExtraItemsObject", new GameObject[0]);
            Set(levelScript, "Chracters", customers);
            Set(levelScript, "AddCracters", new List<GameObject>());
            Set(levelScript, "RandomVal", new List<int>());
            Set(levelScript, "Counting", coins);
        }
    }
}

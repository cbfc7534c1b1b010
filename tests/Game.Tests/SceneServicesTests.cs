/*
 * Covers small scene services: an FPS label, test-only objects, localized text, rotators, the map
 * view camera, audio, promo images, look and cover helpers, formations and HP bars. Most
 * components are built with Make, which adds the component to an inactive object, runs an optional
 * setup, then activates it. Several tests change process-wide state, namely the error writer, the
 * language flag, the time scale, the platform, the screen resolution and player prefs. They
 * restore it in finally blocks, because Scene's constructor resets only the engine loop and player
 * data.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Evmeno;
using GameMaps;
using MasterAI;
using PrilaVan;
using Telvilia.Diagnostics.Debugging;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    public class SceneServicesTests : Scene
    {
        // Built inactive, set up, then activated.
        private static T Make<T>(Action<T> setup = null) where T : Component
        {
            GameObject go = Inactive(typeof(T).Name);
            T component = go.AddComponent<T>();
            // Setup may be null; when present it runs while the object is still inactive, so the
            // fields it sets are in place before activation starts the component.
            setup?.Invoke(component);
            go.SetActive(true);
            return component;
        }

        private static void Near(Vector3 v, float x, float y, float z)
        {
            // Each axis is compared within 0.01, which absorbs float error in Euler angles.
            Assert.Equal(new[] { x, y, z }, new[] { v.x, v.y, v.z }, (a, b) => Math.Abs(a - b) < 0.01f);
        }

        [Fact]
        public void FpsCounterShowsTheRateOrRemovesItsObject()
        {
            // With destroyOnStart false the counter keeps its object and writes the rate to the
            // object's Text; the default instance removes its whole object.
            Text label = Make<FPSCounter>(c => c.destroyOnStart = false).GetComponent<Text>();
            GameObject removed = Make<FPSCounter>().gameObject;
            // One 0.02 s frame gives 1 / 0.02 = 50, hence "50 FPS".
            EngineLoop.Step(0.02f);
            Assert.Equal("50 FPS", label.text);
            // Unity's overloaded == reports a destroyed object as null.
            Assert.True(removed == null);
        }

        [Fact]
        public void BuildTestObjectStaysOnlyWithATestPanel()
        {
            // This object is created before any MainTestPanel exists and is gone after a frame;
            // the second one, created after the panel, survives.
            GameObject first = Make<BuildTestObject>().gameObject;
            Step(1);
            Make<MainTestPanel>();
            GameObject second = Make<BuildTestObject>().gameObject;
            Step(1);
            Assert.True(first == null && second != null);
        }

        [Fact]
        public void LagsRemovesOnlyItselfOnTheFirstFrame()
        {
            Lags lags = Make<Lags>();
            GameObject go = lags.gameObject;
            Step(1);
            // The Lags component is destroyed, but the GameObject it sat on remains.
            Assert.True(lags == null && go != null);
        }

        [Fact]
        public void TextLocationPicksTheLanguageOrLogsThenRemovesItself()
        {
            // The language flag and the error writer are saved so they can be restored in finally,
            // and errors are captured into log.
            bool rul = StaticData.RUL;
            TextWriter error = Console.Error;
            StringWriter log = new StringWriter();
            Console.SetError(log);
            try
            {
                Text[] texts = new Text[3];
                TextLocation[] all = new TextLocation[3];
                for (int i = 0; i < 3; i++)
                {
                    StaticData.RUL = i == 0;
                    // Make invokes the setup at once, so the lambda sees the current i. Bot 0 runs
                    // with the flag on, bots 1 and 2 with it off. Bot 2 gets only a "ru" entry, so
                    // it has no English string.
                    all[i] = Make<TextLocation>(l => { texts[i] = l.gameObject.AddComponent<Text>(); Set(l, "RuEn", i < 2 ? new[] { "ru", "en" } : new[] { "ru" }); });
                }
                Step(1);
                // Russian, English, and null for the object without an English entry; that object
                // also writes a "TextLocation error" line.
                Assert.Equal(new[] { "ru", "en", null }, texts.Select(t => t.text));
                Assert.Contains("TextLocation error", log.ToString());
                // Every TextLocation removes itself after its first frame, including the one that
                // failed.
                Assert.All(all, l => Assert.True(l == null));
            }
            finally
            {
                StaticData.RUL = rul;
                Console.SetError(error);
            }
        }

        [Fact]
        public void RotateObjectTurnsByItsTimeAndKeepsTiltIfSaved()
        {
            // Two rotators start at (20, 10, 30) with speed 40; one has SaveRotate set and the
            // other Unscale, each set by field name.
            Transform[] spinners = new[] { "SaveRotate", "Unscale" }.Select(flag => Make<RotateObjectOnPlace>(r =>
            {
                r.transform.eulerAngles = new Vector3(20, 10, 30);
                r.SpeedRotate = 40;
                Set(r, flag, true);
            }).transform).ToArray();
            // At time scale 0.5, two 0.25 s frames give 0.5 s of unscaled time but only 0.25 s of
            // scaled time.
            Time.timeScale = 0.5f;
            try
            {
                Step(2);
            }
            finally
            {
                Time.timeScale = 1;
            }
            // SaveRotate follows scaled time and keeps its tilt: yaw 10 + 40 * 0.25 = 20, with x
            // and z unchanged. Unscale follows real time, yaw 10 + 40 * 0.5 = 30, and its tilt is
            // cleared to 0.
            Near(spinners[0].eulerAngles, 20, 10 + 40 * 0.25f, 30);
            Near(spinners[1].eulerAngles, 0, 10 + 40 * 0.5f, 0);
        }

        [Fact]
        public void ViewCameraMovesOverAnActiveIconAndZoomsTheMap()
        {
            Camera mapCamera = null;
            Make<NewMapController>(map =>
            {
                // The camera is captured in the setup so its orthographic size can be read later;
                // 12 is the size the map zooms to.
                Set(map, "m_MapCamera", mapCamera = map.gameObject.AddComponent<Camera>());
                Set(map, "m_ZoomedSize", 12f);
            });
            ViewCameraToIcon view = Make<ViewCameraToIcon>(v =>
            {
                v.ViewCamera = new GameObject("ViewCamera").transform;
                v.ViewCamera.position = new Vector3(0, 50, 0);
                // The icon starts inactive, which the first click depends on.
                v.Icon = Inactive("Icon").transform;
                v.Icon.position = new Vector3(3, 1, 7);
            });

            // A click on an inactive icon moves nothing: the camera stays at (0, 50, 0) and the
            // map keeps its starting size of 5.
            view.ClickToIcon();
            Assert.Equal((new Vector3(0, 50, 0), 5f), (view.ViewCamera.position, mapCamera.orthographicSize));
            view.Icon.gameObject.SetActive(true);
            // Once the icon is active, the camera takes the icon's x and z but keeps its own
            // height of 50, and the map zooms to 12.
            view.ClickToIcon();
            Assert.Equal((new Vector3(3, 50, 7), 12f), (view.ViewCamera.position, mapCamera.orthographicSize));
        }

        [Fact]
        public void TestAudioLoops3DForTenSecondsAndPauseSparesUnscaled()
        {
            TestAudio audio = Make<TestAudio>(a =>
            {
                // 44100 samples at 44100 Hz make a one-second clip.
                a.Sound = AudioClip.Create("Shot", 44100, 1, 44100, false);
                a.Target = new GameObject("Target").transform;
                a.Target.position = new Vector3(1, 2, 3);
            });
            // No FindObjectOfType in the stand-in.
            var components = (List<Component>)typeof(EngineLoop).GetField("components", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);

            // Single also checks that this call created exactly one AudioSource.
            audio.Play3DLoopSound(false);
            AudioSource loop = components.OfType<AudioSource>().Single();
            audio.Play3DSound(true);
            // The unscaled source is the one added last.
            AudioSource unscaled = components.OfType<AudioSource>().Last();
            audio.Pause(true);
            // Captured while paused: the looping source stops, and the unscaled one keeps playing.
            bool[] paused = { loop.isPlaying, unscaled.isPlaying };
            audio.Pause(false);

            Assert.Equal(new[] { false, true }, paused);
            // After unpausing, the loop plays, repeats, is fully 3D (spatial blend 1) and sits at
            // the target.
            Assert.Equal((true, true, 1f, audio.Target.position), (loop.isPlaying, loop.loop, loop.spatialBlend, loop.transform.position));
            // 39 frames is 9.75 s and the source still exists; two more frames reach 10.25 s, by
            // which time it has been destroyed.
            Step(39);
            Assert.True(loop != null);
            Step(2);
            Assert.True(loop == null);
        }

        private static SwitchPromoImage Promo(params int[] indices)
        {
            // Node is a private nested type, so one is built by reflection with a non-public
            // constructor, mapping atlas "Loading" to image indices 0 and 1.
            Type nodeType = typeof(SwitchPromoImage).GetNestedType("Node", BindingFlags.NonPublic);
            Array nodes = Array.CreateInstance(nodeType, 1);
            nodes.SetValue(Activator.CreateInstance(nodeType, true), 0);
            Set(nodes.GetValue(0), "IndexsImg", new[] { 0, 1 });
            Set(nodes.GetValue(0), "AtlasName", "Loading");
            return Make<SwitchPromoImage>(p =>
            {
                p.LoadBackImage = p.gameObject.AddComponent<Image>();
                p.IndexLoadingImages = indices;
                // Image 1 is the fixed image and is shown twice before any random pick.
                Set(p, "m_FixedImageID", 1);
                Set(p, "m_FixedImageShowCount", 2);
                Set(p, "IndexByAtlasName", nodes);
            });
        }

        private static string Show(SwitchPromoImage promo)
        {
            // Returns the sprite name chosen by one call.
            promo.SetRandomImage();
            return promo.LoadBackImage.sprite.name;
        }

        [Fact]
        public void PromoImageFitsTheScreenAndAndroidShowsTheFixedFirst()
        {
            RuntimePlatform platform = Application.platform;
            int width = Screen.width, height = Screen.height;
            // Prefs are cleared before and after, so the run starts and ends with no saved
            // preferences.
            PlayerPrefs.DeleteAll();
            try
            {
                Application.platform = RuntimePlatform.WindowsPlayer;
                SwitchPromoImage promo = Promo(0);
                // The name's prefix follows the screen aspect and its suffix the chosen index; on
                // Windows the fixed image is not used, so index 0 is picked.
                Assert.Equal("AR16_9_0", Show(promo));
                Application.platform = RuntimePlatform.Android;
                // On Android the fixed image 1 appears for its two showings, then the only listed
                // index, 0, follows.
                Assert.Equal(new[] { "AR16_9_1", "AR16_9_1", "AR16_9_0" }, new[] { Show(promo), Show(promo), Show(promo) });

                Application.platform = RuntimePlatform.WindowsPlayer;
                // 1024x768 is 4:3, so index 0 gives the AR4_3 name.
                Screen.SetResolution(1024, 768, true);
                promo = Promo(0);
                Assert.Equal("AR4_3_0", Show(promo));
                promo.IndexLoadingImages = new[] { 1 };
                // Index 1 gives the 16:9 name even at 4:3.
                Assert.Equal("AR16_9_1", Show(promo));
                promo = Promo();
                promo.SetRandomImage();
                // With no candidate indices, the image is only tinted black.
                Assert.Equal(Color.black, promo.LoadBackImage.color);
            }
            finally
            {
                Application.platform = platform;
                Screen.SetResolution(width, height, true);
                PlayerPrefs.DeleteAll();
            }
        }

        // Facing +x at (10, 0, z), so right is -z.
        private static Transform Facing(float z)
        {
            Transform t = new GameObject("Facing").transform;
            t.position = new Vector3(10, 0, z);
            t.eulerAngles = new Vector3(0, 90, 0);
            return t;
        }

        [Fact]
        public void LookHelperTellsSidesTheConeAndTheFirstBoxInTheWay()
        {
            Transform eye = Facing(0);
            // With the eye facing +x, a point at z = +2 is on the left (-1) and one at z = -2 is
            // on the right (+1).
            Assert.Equal(-1f, LookHelper.LeftOrRight(eye, new Vector3(15, 0, 2)));
            Assert.Equal(1f, LookHelper.LeftOrRight(eye, new Vector3(15, 0, -2)));
            // The cone check uses angle 45 and range 10. (15, 0, 2) is 5 ahead at about 22 degrees
            // off axis and about 5.4 away, so it passes. (12, 0, 5) is about 68 degrees off axis,
            // and (25, 0, 1) is about 15 away, so both fail.
            Assert.True(LookHelper.IsAvailablePoint(eye, new Vector3(15, 0, 2), 45, 10));
            Assert.False(LookHelper.IsAvailablePoint(eye, new Vector3(12, 0, 5), 45, 10));
            Assert.False(LookHelper.IsAvailablePoint(eye, new Vector3(25, 0, 1), 45, 10));

            Transform[] boxes = new[] { 14f, 18f }.Select(x => Make<BoxCollider>(b => b.transform.position = new Vector3(x, 0, 0)).transform).ToArray();
            // Both boxes lie on the ray to (20, 0, 0); the nearer one at x = 14 is the one
            // returned.
            Assert.Same(boxes[0].gameObject, LookHelper.IsVisibleObject(eye, new Vector3(20, 0, 0), 45, 20, -1));
        }

        [Fact]
        public void CoverPicksNearestOrFarthestAndFormationsPlaceByNumber()
        {
            Transform you = Facing(0);
            // All covers face +x at x = 10; from z = 0 their distances are 5, 2, 9 and 4.
            List<Transform> covers = new[] { 5f, 2f, 9f, 4f }.Select(Facing).ToList();
            // Less picks the nearest, index 1 at distance 2; High picks the farthest, index 2 at
            // distance 9; an empty list gives -1.
            Assert.Equal(1, TestCover.GetClosest(you, covers, TestCover.Less));
            Assert.Equal(2, TestCover.GetClosest(you, covers, TestCover.High));
            Assert.Equal(-1, TestCover.GetClosest(you, new List<Transform>(), TestCover.Less));

            // For a leader at (10, 0, 20) facing +x, the line formation puts slot 2 at 10 units to
            // the right (-z), and the column formation puts it 10 units behind (-x).
            Near(new LineFormation().Position(Facing(20), 2), 10, 0, 10);
            Near(new ColumnFormation().Position(Facing(20), 2), 0, 0, 20);
        }

        [Fact]
        public void TestUiChangesWriteTheirBarsTextAndSlider()
        {
            string[] bars = { "hp", "armor", "xp" };
            Text[] texts = new Text[3];
            Slider[] sliders = new Slider[3];
            TestUI ui = Make<TestUI>(u =>
            {
                for (int i = 0; i < 3; i++)
                {
                    // The private text and slider fields are named after the bar, for example
                    // "hpText" and "hpSlider".
                    Set(u, bars[i] + "Text", texts[i] = new GameObject("Text").AddComponent<Text>());
                    Set(u, bars[i] + "Slider", sliders[i] = new GameObject("Slider").AddComponent<Slider>());
                }
            });
            Action<float>[] values = { ui.ChangeHP, ui.ChangeArmor, ui.ChangeExp };
            Action<float>[] maxes = { ui.ChangeMaxHP, ui.ChangeMaxArmor, ui.ChangeMaxExp };
            for (int i = 0; i < 3; i++)
            {
                // Max 100 with value 25 gives "25/100" and 0.25.
                maxes[i](100);
                values[i](25);
                Assert.Equal(("25/100", 0.25f), (texts[i].text, sliders[i].value));
                // Lowering the max to 50 keeps the value 25 and recomputes the display to "25/50"
                // and 0.5.
                maxes[i](50);
                Assert.Equal(("25/50", 0.5f), (texts[i].text, sliders[i].value));
            }
        }
    }
}

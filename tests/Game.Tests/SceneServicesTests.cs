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
        private static T Active<T>(string name) where T : Component
        {
            GameObject go = Inactive(name);
            T component = go.AddComponent<T>();
            go.SetActive(true);
            return component;
        }

        private static void Near(Vector3 expected, Vector3 actual)
        {
            Assert.Equal(new[] { expected.x, expected.y, expected.z }, new[] { actual.x, actual.y, actual.z }, (a, b) => Math.Abs(a - b) < 0.01f);
        }

        [Fact]
        public void FpsCounterShowsTheRateOrRemovesItsObject()
        {
            GameObject label = Inactive("Fps");
            label.AddComponent<FPSCounter>().destroyOnStart = false;
            label.SetActive(true);
            GameObject removed = Active<FPSCounter>("Removed").gameObject;
            EngineLoop.Step(0.02f);
            Assert.Equal("50 FPS", label.GetComponent<Text>().text);
            Assert.True(removed == null);
        }

        [Fact]
        public void BuildTestObjectStaysOnlyWithATestPanel()
        {
            GameObject first = Active<BuildTestObject>("Build").gameObject;
            Step(1);
            Assert.True(first == null);
            Active<MainTestPanel>("Panel");
            GameObject second = Active<BuildTestObject>("Build").gameObject;
            Step(1);
            Assert.True(second != null);
        }

        [Fact]
        public void LagsRemovesOnlyItselfOnTheFirstFrame()
        {
            Lags lags = Active<Lags>("Lags");
            Step(1);
            Assert.True(lags == null);
            Assert.True(lags.gameObject != null);
        }

        private static Text Label(List<TextLocation> all, params string[] ruEn)
        {
            GameObject go = Inactive("Label");
            Text text = go.AddComponent<Text>();
            all.Add(go.AddComponent<TextLocation>());
            Set(all[all.Count - 1], "RuEn", ruEn);
            go.SetActive(true);
            return text;
        }

        [Fact]
        public void TextLocationPicksTheLanguageOrLogsThenRemovesItself()
        {
            bool rul = StaticData.RUL;
            TextWriter error = Console.Error;
            StringWriter log = new StringWriter();
            Console.SetError(log);
            try
            {
                List<TextLocation> all = new List<TextLocation>();
                StaticData.RUL = true;
                Text ru = Label(all, "Да", "Yes");
                StaticData.RUL = false;
                Text[] texts = { ru, Label(all, "Да", "Yes"), Label(all, "Да"), Label(all, "Да", "Yes", "Oui") };
                Step(1);
                Assert.Equal(new[] { "Да", "Yes", null, null }, texts.Select(t => t.text));
                Assert.Equal(3, log.ToString().Split("TextLocation error").Length);
                Assert.All(all, l => Assert.True(l == null));
            }
            finally
            {
                StaticData.RUL = rul;
                Console.SetError(error);
            }
        }

        private static Transform Spinner(bool unscale, bool saveRotate)
        {
            GameObject go = Inactive("Spinner");
            go.transform.eulerAngles = new Vector3(20, 10, 30);
            RotateObjectOnPlace rotate = go.AddComponent<RotateObjectOnPlace>();
            rotate.SpeedRotate = 40;
            rotate.Unscale = unscale;
            rotate.SaveRotate = saveRotate;
            go.SetActive(true);
            return go.transform;
        }

        [Fact]
        public void RotateObjectTurnsByScaledOrUnscaledTimeAndKeepsTiltOnlyWhenSaved()
        {
            Time.timeScale = 0.5f;
            try
            {
                Transform scaled = Spinner(false, true), unscaled = Spinner(true, false);
                Step(2);
                Near(new Vector3(20, 10 + 40 * 0.25f, 30), scaled.eulerAngles);
                Near(new Vector3(0, 10 + 40 * 0.5f, 0), unscaled.eulerAngles);
            }
            finally
            {
                Time.timeScale = 1;
            }
        }

        [Fact]
        public void ViewCameraMovesOverAnActiveIconAndZoomsTheMap()
        {
            GameObject map = Inactive("Map");
            Camera mapCamera = map.AddComponent<Camera>();
            NewMapController controller = map.AddComponent<NewMapController>();
            Set(controller, "m_MapCamera", mapCamera);
            Set(controller, "m_ZoomedSize", 12f);
            ViewCameraToIcon view = map.AddComponent<ViewCameraToIcon>();
            view.ViewCamera = new GameObject("ViewCamera").transform;
            view.ViewCamera.position = new Vector3(0, 50, 0);
            view.Icon = Inactive("Icon").transform;
            view.Icon.position = new Vector3(3, 1, 7);
            map.SetActive(true);

            view.ClickToIcon();
            Assert.Equal(new Vector3(0, 50, 0), view.ViewCamera.position);
            Assert.Equal(5f, mapCamera.orthographicSize);
            view.Icon.gameObject.SetActive(true);
            view.ClickToIcon();
            Assert.Equal(new Vector3(3, 50, 7), view.ViewCamera.position);
            Assert.Equal(12f, mapCamera.orthographicSize);
        }

        // The stand-in has no FindObjectOfType; its component list is read instead.
        private static AudioSource[] Sounds()
        {
            FieldInfo field = typeof(EngineLoop).GetField("components", BindingFlags.NonPublic | BindingFlags.Static);
            return ((List<Component>)field.GetValue(null)).OfType<AudioSource>().ToArray();
        }

        [Fact]
        public void TestAudioLoopsA3DSoundForTenSecondsAndPauseSparesUnscaled()
        {
            GameObject go = Inactive("Audio");
            TestAudio audio = go.AddComponent<TestAudio>();
            audio.Sound = AudioClip.Create("Shot", 44100, 1, 44100, false);
            audio.Target = new GameObject("Target").transform;
            audio.Target.position = new Vector3(1, 2, 3);
            go.SetActive(true);
            try
            {
                audio.Play3DLoopSound(false);
                AudioSource loop = Sounds().Single();
                audio.Play3DSound(true);
                AudioSource unscaled = Sounds().Single(s => s != loop);
                Assert.True(loop.loop);
                Assert.Equal(1f, loop.spatialBlend);
                Assert.Equal(audio.Target.position, loop.transform.position);

                audio.Pause(true);
                Assert.False(loop.isPlaying);
                Assert.True(unscaled.isPlaying);
                audio.Pause(false);
                Assert.True(loop.isPlaying);

                Step(39);
                Assert.True(loop != null);
                Step(2);
                Assert.True(loop == null);
            }
            finally
            {
                AudioListener.pause = false;
            }
        }

        private static SwitchPromoImage Promo(params int[] indices)
        {
            GameObject go = Inactive("Promo");
            SwitchPromoImage promo = go.AddComponent<SwitchPromoImage>();
            promo.LoadBackImage = go.AddComponent<Image>();
            promo.IndexLoadingImages = indices;
            Set(promo, "m_FixedImageID", 1);
            Set(promo, "m_FixedImageShowCount", 2);
            Type nodeType = typeof(SwitchPromoImage).GetNestedType("Node", BindingFlags.NonPublic);
            Array nodes = Array.CreateInstance(nodeType, 1);
            nodes.SetValue(Activator.CreateInstance(nodeType, true), 0);
            Set(nodes.GetValue(0), "IndexsImg", new[] { 0, 1 });
            Set(nodes.GetValue(0), "AtlasName", "Loading");
            Set(promo, "IndexByAtlasName", nodes);
            go.SetActive(true);
            return promo;
        }

        private static string Show(SwitchPromoImage promo)
        {
            promo.SetRandomImage();
            return promo.LoadBackImage.sprite.name;
        }

        [Fact]
        public void PromoImageFitsTheScreenAndShowsTheFixedOneFirstOnAndroid()
        {
            RuntimePlatform platform = Application.platform;
            int width = Screen.width, height = Screen.height;
            PlayerPrefs.DeleteAll();
            try
            {
                Application.platform = RuntimePlatform.WindowsPlayer;
                SwitchPromoImage promo = Promo(0);
                List<string> shown = new List<string> { Show(promo) };
                Application.platform = RuntimePlatform.Android;
                for (int i = 0; i < 3; i++)
                    shown.Add(Show(promo));
                Assert.Equal(new[] { "AR16_9_0", "AR16_9_1", "AR16_9_1", "AR16_9_0" }, shown);

                Application.platform = RuntimePlatform.WindowsPlayer;
                Screen.SetResolution(1024, 768, true);
                promo = Promo(0);
                Assert.Equal("AR4_3_0", Show(promo));
                promo.IndexLoadingImages = new[] { 1 };
                Assert.Equal("AR16_9_1", Show(promo));

                promo = Promo();
                promo.SetRandomImage();
                Assert.Equal(Color.black, promo.LoadBackImage.color);
            }
            finally
            {
                Application.platform = platform;
                Screen.SetResolution(width, height, true);
                PlayerPrefs.DeleteAll();
            }
        }

        [Fact]
        public void LookHelperTellsSidesTheConeAndTheFirstBoxInTheWay()
        {
            // Facing +x, so right is -z.
            Transform eye = new GameObject("Eye").transform;
            eye.position = new Vector3(10, 0, 0);
            eye.eulerAngles = new Vector3(0, 90, 0);
            Assert.Equal(-1f, LookHelper.LeftOrRight(eye, new Vector3(15, 0, 2)));
            Assert.Equal(1f, LookHelper.LeftOrRight(eye, new Vector3(15, 0, -2)));

            Assert.True(LookHelper.IsAvailablePoint(eye, new Vector3(15, 0, 2), 45, 10));
            Assert.True(LookHelper.IsAvailablePoint(eye, new Vector3(15, 0, 0), 45, 10));
            Assert.False(LookHelper.IsAvailablePoint(eye, new Vector3(12, 0, 5), 45, 10));
            Assert.False(LookHelper.IsAvailablePoint(eye, new Vector3(25, 0, 1), 45, 10));

            GameObject near = Active<BoxCollider>("Near").gameObject, far = Active<BoxCollider>("Far").gameObject;
            near.transform.position = new Vector3(14, 0, 0);
            far.transform.position = new Vector3(18, 0, 0);
            near.layer = 8;
            Assert.Same(near, LookHelper.IsVisibleObject(eye, far.transform.position, 45, 20, -1));
            Assert.Same(far, LookHelper.IsVisibleObject(eye, far.transform.position, 45, 20, ~(1 << 8)));
        }

        [Fact]
        public void CoverPicksNearestOrFarthestAndFormationsPlaceByNumber()
        {
            Transform you = new GameObject("You").transform;
            List<Transform> covers = new List<Transform>();
            foreach (float x in new[] { 5f, 2f, 9f, 4f })
            {
                covers.Add(new GameObject("Cover").transform);
                covers[covers.Count - 1].position = new Vector3(x, 0, 0);
            }
            Assert.Equal(1, TestCover.GetClosest(you, covers, TestCover.Less));
            Assert.Equal(2, TestCover.GetClosest(you, covers, TestCover.High));
            Assert.Equal(-1, TestCover.GetClosest(you, new List<Transform>(), TestCover.Less));

            // Facing +x, so right is -z.
            Transform target = new GameObject("Target").transform;
            target.position = new Vector3(10, 0, 20);
            target.eulerAngles = new Vector3(0, 90, 0);
            Near(new Vector3(10, 0, 10), new LineFormation().Position(target, 2));
            Near(new Vector3(0, 0, 20), new ColumnFormation().Position(target, 2));
        }

        [Fact]
        public void TestUiChangesWriteTheirBarsTextAndSlider()
        {
            GameObject go = Inactive("HUD");
            TestUI ui = go.AddComponent<TestUI>();
            string[] bars = { "hp", "armor", "xp" };
            Text[] texts = new Text[3];
            Slider[] sliders = new Slider[3];
            for (int i = 0; i < 3; i++)
            {
                Set(ui, bars[i] + "Text", texts[i] = new GameObject("Text").AddComponent<Text>());
                Set(ui, bars[i] + "Slider", sliders[i] = new GameObject("Slider").AddComponent<Slider>());
            }
            go.SetActive(true);

            Action<float>[] values = { ui.ChangeHP, ui.ChangeArmor, ui.ChangeExp };
            Action<float>[] maxes = { ui.ChangeMaxHP, ui.ChangeMaxArmor, ui.ChangeMaxExp };
            for (int i = 0; i < 3; i++)
            {
                maxes[i](100);
                values[i](25);
                Assert.Equal("25/100", texts[i].text);
                Assert.Equal(0.25f, sliders[i].value);
                maxes[i](50);
                Assert.Equal("25/50", texts[i].text);
                Assert.Equal(0.5f, sliders[i].value);
            }
        }
    }
}

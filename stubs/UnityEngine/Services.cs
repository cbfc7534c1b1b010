// Stand-in for the Unity engine: logging, screen, application, preferences, resources and attributes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);

        public static void LogError(object message) => Console.Error.WriteLine(message);

        // There is no renderer, so nothing is drawn.
        public static void DrawRay(Vector3 start, Vector3 dir)
        {
        }
    }

    public static class Screen
    {
        public static int width { get; private set; } = 1920;
        public static int height { get; private set; } = 1080;

        /// <summary>
        /// fullscreen is ignored and the new size shows at once, while Unity applies a resolution
        /// change at the end of the frame.
        /// </summary>
        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
        }
    }

    public enum RuntimePlatform
    {
        WindowsPlayer,
        OSXPlayer,
        LinuxPlayer,
        Android,
        IPhonePlayer
    }

    public enum SystemLanguage
    {
        English,
        Russian
    }

    public static class Application
    {
        public static bool isPlaying => true;

        public static RuntimePlatform platform { get; set; } =
            OperatingSystem.IsWindows() ? RuntimePlatform.WindowsPlayer : OperatingSystem.IsMacOS() ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer;

        /// <summary>
        /// Only Russian is told apart here: any other UI culture reads as English, unlike Unity,
        /// which reports the system's own language.
        /// </summary>
        public static SystemLanguage systemLanguage =>
            CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "ru" ? SystemLanguage.Russian : SystemLanguage.English;
    }

    // Kept in memory only.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> s_Ints = new Dictionary<string, int>();

        public static bool HasKey(string key) => s_Ints.ContainsKey(key);

        public static int GetInt(string key, int defaultValue = 0) => s_Ints.TryGetValue(key, out int v) ? v : defaultValue;

        public static void SetInt(string key, int value) => s_Ints[key] = value;

        public static void Save()
        {
        }

        public static void DeleteAll() => s_Ints.Clear();
    }

    public class Sprite : Object
    {
    }

    public static class Resources
    {
        static readonly string[] s_ImageExtensions = { ".png", ".jpg", ".jpeg", ".bmp", ".tga", ".gif", ".psd" };

        // A Sprite named after each image file in Resources/<path> beside the running program.
        public static T[] LoadAll<T>(string path) where T : Object
        {
            var found = new List<T>();
            string dir = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            // For any T that a Sprite can't be assigned to, the array comes back empty, whereas
            // Unity would load assets of that type.
            if (typeof(T).IsAssignableFrom(typeof(Sprite)) && Directory.Exists(dir))
            {
                string[] files = Directory.GetFiles(dir);
                Array.Sort(files, StringComparer.Ordinal);
                foreach (string file in files)
                    if (Array.IndexOf(s_ImageExtensions, Path.GetExtension(file).ToLowerInvariant()) >= 0)
                        found.Add((T)(Object)new Sprite { name = Path.GetFileNameWithoutExtension(file) });
            }
            return found.ToArray();
        }
    }

    public class Material : Object
    {
    }

    public class Animator : Behaviour
    {
    }

    public class Camera : Behaviour
    {
        public float orthographicSize { get; set; } = 5f;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class TextAreaAttribute : Attribute
    {
        public TextAreaAttribute(int minLines, int maxLines)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class ContextMenu : Attribute
    {
        public ContextMenu(string itemName)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        internal readonly Type type;

        public RequireComponent(Type requiredComponent)
        {
            type = requiredComponent;
        }
    }
}

using System;
using System.Reflection;
using UnityEngine;
using Xunit;

// The scene and the game's statics are shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    /// <summary>
    /// Each test starts from an empty scene and fresh player data, and builds its objects as a
    /// scene would: inactive, components added, serialized fields set, then activated.
    /// </summary>
    public abstract class Scene
    {
        protected Scene()
        {
            EngineLoop.Clear();
            StaticData.PD = new PlayerData();
        }

        protected static GameObject Inactive(string name)
        {
            GameObject go = new GameObject(name);
            go.SetActive(false);
            return go;
        }

        /// <summary>
        /// Sets a serialized field, private ones of base types included, as the scene file does.
        /// </summary>
        protected static void Set(object target, string field, object value)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null)
                {
                    f.SetValue(target, value);
                    return;
                }
            }
            throw new MissingFieldException(target.GetType().Name, field);
        }

        protected static object Get(object target, string field)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null)
                    return f.GetValue(target);
            }
            throw new MissingFieldException(target.GetType().Name, field);
        }

        protected static void Step(int frames, float deltaTime = 0.25f)
        {
            for (int i = 0; i < frames; i++)
                EngineLoop.Step(deltaTime);
        }
    }
}

using UnityEngine;

/// <summary>
/// I is the instance that woke last; when there is none, or it was destroyed, a new GameObject
/// named after T is made to carry one.
/// </summary>
public abstract class MonoSingleton<T> : MonoBehaviour where T : MonoSingleton<T>
{
    private static T instance;

    public static T I
    {
        get
        {
            if (instance == null)
                instance = new GameObject(typeof(T).Name).AddComponent<T>();
            return instance;
        }
    }

    protected virtual void Awake()
    {
        instance = (T)this;
    }
}

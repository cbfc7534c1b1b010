using System;
using UnityEngine;

public static class AudioController
{
    [Flags]
    public enum PlayFlags
    {
        Unscale = 1,
        Is3D = 2,
        Loop = 4
    }

    /// <summary>
    /// Plays the clip from a new object at position, which is removed after time seconds when
    /// time is set, else when the clip ends unless it loops. Unscale sounds go on while paused.
    /// </summary>
    public static void PlaySoundAtPosition(AudioClip clip, Vector3 position, PlayFlags flags, float volume = 1, float time = 0)
    {
        GameObject sound = new GameObject("Sound");
        sound.transform.position = position;
        AudioSource source = sound.AddComponent<AudioSource>();
        source.clip = clip;
        source.volume = volume;
        source.loop = (flags & PlayFlags.Loop) != 0;
        source.spatialBlend = (flags & PlayFlags.Is3D) != 0 ? 1 : 0;
        source.ignoreListenerPause = (flags & PlayFlags.Unscale) != 0;
        source.Play();
        if (time > 0)
            UnityEngine.Object.Destroy(sound, time);
        else if (!source.loop)
            UnityEngine.Object.Destroy(sound, clip.length);
    }

    public static void Pause(bool state)
    {
        AudioListener.pause = state;
    }
}

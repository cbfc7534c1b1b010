/*
 * Plays Sound at Target's position through AudioController, adding Is3D and Loop flags and an
 * optional Unscale flag. Pause forwards its state unchanged.
 */
using UnityEngine;

public class TestAudio : MonoBehaviour
{
    public AudioClip Sound;
    public Transform Target;

    public void Play3DSound(bool unscale)
    {
        // When unscale is false, 0 contributes no flag, so only Is3D remains.
        AudioController.PlaySoundAtPosition(Sound, Target.position, (unscale ? AudioController.PlayFlags.Unscale : 0) | AudioController.PlayFlags.Is3D);
    }

    public void Play2DSound(bool unscale)
    {
        AudioController.PlaySoundAtPosition(Sound, Target.position, unscale ? AudioController.PlayFlags.Unscale : 0);
    }

    public void Play3DLoopSound(bool unscale)
    {
        // The loop variants also pass 1 and 10 as trailing arguments.
        AudioController.PlaySoundAtPosition(Sound, Target.position, (unscale ? AudioController.PlayFlags.Unscale : 0) | AudioController.PlayFlags.Is3D | AudioController.PlayFlags.Loop, 1, 10);
    }

    public void Play2DLoopSound(bool unscale)
    {
        AudioController.PlaySoundAtPosition(Sound, Target.position, (unscale ? AudioController.PlayFlags.Unscale : 0) | AudioController.PlayFlags.Loop, 1, 10);
    }

    public void Pause(bool state)
    {
        AudioController.Pause(state);
    }
}

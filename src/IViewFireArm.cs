/*
 * Visual and audio side of a firearm. It plays shot, reload, empty-shot and between-shot effects,
 * stops them, and can be parented, anchored or reskinned. Settings switches audio, fire, bullet
 * and shell parts.
 */
using UnityEngine;

public interface IViewFireArm {
    ViewGunSettings Settings { get; set; }

    void PlayShot();
    void PlayReload();
    void PlayEmptyShot();
    void PlayBetweenShots();
    void FullStopView();
    void StopAudio();
    ITransform AimPoint { get; set; }
    void SetParent(Transform tf);

    /// <summary>
    /// Только корень.
    /// </summary>
    void LinkToAnchor(Transform tf);

    void ChangeSkin(Material mat);
}

/// <summary>
/// Minigun variant that adds rotation parameters to the firearm view.
/// </summary>
public interface IviewFireArmMinigun : IViewFireArm {
    RotatingParams MinigunRotatingParams { get; set; }
}

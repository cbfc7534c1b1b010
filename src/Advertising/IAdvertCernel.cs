/*
 * Contract for an ad engine: Init sets it up and ManualUpdate advances it when called. It shows
 * ads of a given AdType, optionally with a result callback, and publishes ChangeState.
 */
using UnityEngine;
using System;

namespace Advertising
{
    /// <summary>
    /// Для показа объявлений
    /// </summary>
    public interface IAdvertCernel
    {
        event Action<AdvertStateInfo> ChangeState;

        void Init();

        bool ShowAdvertWithCallback(AdType type, System.Action<AdStateResult> callback = null);

        bool IsLoadAdvert(AdType adType);

        AdType[] AvailableTypes { get; }

        void ManualUpdate();

        void Clear();

        void ManualCallAdvertClosed(AdType type);
    }
}

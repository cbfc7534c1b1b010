/*
 * Serializable camera point: position and target transforms, zoom, speed and delay. Flags set
 * precision, following, unscaled time and shake, and the UnityEvent OnEnd is attached.
 */
using System;
using UnityEngine;
using UnityEngine.Events;

namespace PrilaVan
{
    [Serializable]
    public struct CameraControlPoint
    {
        public string Name;
        public Transform Position;
        public Transform Target;
        public float Zoom;
        public float Commit;
        public float Speed;
        public float Delay;
        public bool Precisely;
        public bool Follow;
        public bool UnscaleTime;
        public bool Shake;
        public UnityEvent OnEnd;
    }
}

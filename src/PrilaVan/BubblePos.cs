/*
 * Serializable inspector entry holding a name, JSON text edited in a one-to-ten-line text area, a
 * talk id and a SimsTalkType voice.
 */
using PrilaVan;
using System;
using UnityEngine;

namespace PrilaVan
{
    [Serializable]
    public struct BubblePos
    {
        public string Name;
        [TextArea(1, 10)]
        public string JSON;

        public string TalkID;
        public SimsTalkType VoiceType;
    }
}

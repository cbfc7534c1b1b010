/*
 * Cutscene events: start and end from the base interface, plus skip and pre-end.
 */
using System;

namespace PrilaVan
{
    public interface ICutsceneEvents : IEmptyActionEvents
    {
        event Action SkipEvent;

        event Action PreEndEvent;
    }
}

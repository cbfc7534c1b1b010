/*
 * Parameterless start and end events, extended by ICutsceneEvents.
 */
using System;

namespace PrilaVan
{
    public interface IEmptyActionEvents
    {
        event Action StartEvent;
        event Action EndEvent;
    }
}

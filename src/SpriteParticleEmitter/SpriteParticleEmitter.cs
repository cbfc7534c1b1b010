/*
 * Declares a parameterless void delegate for events in this namespace.
 */
namespace SpriteParticleEmitter
{
    public delegate void SimpleEvent();
}

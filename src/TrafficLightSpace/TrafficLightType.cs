/*
 * Traffic light colours plus NoLights, with Red as the zero default.
 */
namespace TrafficLightSpace
{
    public enum TrafficLightType {
        Red,
        Yellow,
        Green,
        NoLights
    }

}

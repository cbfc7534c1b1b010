/*
 * Three daily mission kinds, with Grandma as the zero default.
 */
namespace DailyMission
{
    public enum MissionType
    {
        Grandma,
        Mechanic,
        Creeper
    }
}

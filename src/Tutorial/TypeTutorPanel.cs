/*
 * Tutorial panel topics: attack, move, entering and controlling a vehicle, and the daily button.
 */
namespace Tutorial
{
    public enum TypeTutorPanel
    {
        Attack,
        Move,
        SeatVehicle,
        ControlVehicle,
        DailyButton
    }
}

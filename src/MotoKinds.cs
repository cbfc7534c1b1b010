/// <summary>
/// Motorcycle kinds; LAST follows the six real ones, so it equals 6.
/// </summary>
public enum MotoKinds {
    AngryAndy,
    VeryAngryAndy,
    FlashXBoosted,
    DustInvader,
    Jumper,
    FlashA,
    LAST
}

/// <summary>
/// Cage is the rounds in the magazine; FullAmmo is all rounds, those in the cage included.
/// </summary>
public struct AmmoInfo
{
    public int Cage;
    public int FullAmmo;
}

/// <summary>
/// Five stars mapped to fixed, rising integers, from 5 up to 2000.
/// </summary>
public enum RatingForStar
{
    FirstStar = 5,
    SecondStar = 20,
    ThirdStar = 100,
    FourthStar = 1000,
    FithStar = 2000
}

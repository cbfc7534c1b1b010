/*
 * Weapon kinds numbered implicitly from Fists at 0, with comments marking the weapon groups.
 * Inserting or removing any member shifts every later value.
 */
using UnityEngine;

public enum WeaponsKinds
{
    Fists,

    /// <summary>
    /// R1 to R4 take the values 1 to 4.
    /// </summary>
    R1,//-------------------melee-----------
    R2,
    R3,
    R4,

    R5,//-------------------submachine------
    R6,
    R7,
    R8,
    R9,

    /// <summary>
    /// G_17 is 10; the digits in R names are not values, since R13 is 14.
    /// </summary>
    G_17,//-------------------pistol----------

    G_17_Laser,
    G_17_Muff,
    G_17_Laser_Muff,
    R13,
    R14,
    R15,
    R16,
    R17,
    R18,
    
    /// <summary>
    /// ShotShower is 20 and ShotShower_Muff is 21.
    /// </summary>
    ShotShower,//-------------------shotgun-----------

    ShotShower_Muff,
    R20,
    R21,
    R22,
    R23,
    R24,
    R25,
    R26,
    R27,
    Stack_1798,
    R28,
    R29,
    R30,
    R31,
    R32,
    R33,
    R34,
    R35,
    R36,
    /// <summary>
    /// M_2004 falls at 40, and SV_106 below it at 50.
    /// </summary>
    M_2004,//-------------------rifle------------

    M_2004_Collim,
    M_2004_Muff,
    M_2004_Collim_Muff,
    R40,
    R41,
    R42,
    R43,
    R44,
    R45,
    SV_106,//-------------------sniper-----------

    R46,
    R47,
    R48,
    R49,
    R50,
    R51,
    R52,
    R53,
    R54,
    /// <summary>
    /// F_1 is 60, and Decider further down is 70.
    /// </summary>
    F_1,//-------------------Grenade-----------
    Holy_grenade,
    R56,
    R57,
    R58,
    R59,
    R60,
    R61,
    R62,
    R63,
    Decider,//-------------------Launcher-----------
    R64,
    R65,
    R66,
    R67,
    R68,
    R69,
    R70,
    R71,
    R72,
    /// <summary>
    /// M134 is 80 and sits within the launcher group; R81, the last member, is 89.
    /// </summary>
    M134,
    R73,
    R74,
    R75,
    R76,
    R77,
    R78,
    R79,
    R80,
    R81,
    

}

/*
 * Speaker voices: main cast, numbered men and women, and magic voices, with Empty as zero.
 */
using UnityEngine;

public enum SimsTalkType
{
    Empty,
    MainCharacter,
    Grandpa,
    Grandma,
    Owl,
    Mechanic,

    Man1,
    Woman1,
    Woman2,
    Woman3,

    Magic1,
    Magic2,
    Magic3,
    Magic4
}

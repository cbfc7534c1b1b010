/*
 * Pairs a component holding a per-level experience table with an ExpThing whose converter uses a
 * generated linear table.
 */
using UnityEngine;

public class PlayerConsts : MonoBehaviour
{
    public float[] expForLevel;
}

public class PlayerExperience : ExpThing
{
    public PlayerExperience()
    {
        Converter = new PlayerExperienceConverter(GetLinearExpToLevel());
    }

    private float[] GetLinearExpToLevel(float value = 100, int count = 10)
    {
        float[] exp = new float[count];
        for(int i = 0; i < exp.Length; ++i)
        {
            // The defaults give 100, 200 … 1000.
            exp[i] = value * (i + 1);
        }

        return exp;
    }
}

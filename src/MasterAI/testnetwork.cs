/*
 * Contains an empty Start and a private Print helper that logs a label followed by space-separated
 * floats at error level.
 */
using UnityEngine;

namespace MasterAI
{
    public class testnetwork : MonoBehaviour
    {
        // Start is called before the first frame update
        private void Start()
        {
        }

        private void Print(string begin, float[] array)
        {
            string line = begin;
            for (int i = 0; i < array.Length; i++)
            {
                line += array[i] + " ";
            }
            Debug.LogError(line);
        }
    }

}

/*
 * Places member n 5·n units behind the target, e.g. n=2 lies 10 units back.
 */
using UnityEngine;
namespace MasterAI
{
    public class ColumnFormation : IFormation
    {
        public Vector3 Position(Transform target, int number)
        {
            Vector3 pos = target.position - target.forward * 5 * number;
            return pos;
        }
    }
}

/*
 * Places member n 5·n units to the target's right; negative n goes left.
 */
using UnityEngine;
namespace MasterAI
{
    public class LineFormation : IFormation
    {
        public Vector3 Position(Transform target, int number)
        {
            Vector3 pos = target.position + target.right * 5 * number;
            return pos;
        }
    } 
}

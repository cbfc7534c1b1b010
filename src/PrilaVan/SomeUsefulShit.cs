/*
 * Empty component with no fields or behaviour.
 */
using UnityEngine;

namespace PrilaVan
{
	public class SomeUsefulShit : MonoBehaviour
	{
		
	}

}

using UnityEngine;

namespace PrilaVan
{
	public class LookHelper : MonoBehaviour
	{
		/// <summary>
		/// Смотрит ли обьект слева или справа по отношению к цели. 
		/// </summary>
		/// <returns>The or right.</returns>
		/// <param name="main">Main.</param>
		/// <param name="target">Target.</param>
		public static float LeftOrRight (Transform main , Vector3 target)
		{
			// Who is in the sights ?
			Vector3 targetPos = target - main.position;
			// Returns 1 for right or straight ahead or behind, -1 for left, measured around the
			// object's own up axis.
			return AngleDir (main.forward, targetPos, main.up);
		}

		// Угол поворота
		public static float AngleDir(Vector3 fwd, Vector3 targetDir, Vector3 up)
		{
			Vector3 perp = Vector3.Cross(fwd, targetDir);
			float dir = Vector3.Dot(perp, up);

			// Zero, meaning the target is collinear with forward, counts as right.
			if (dir >= 0f) {
				return 1f;
			} else {
				return -1f;
			}
		}


		/// <summary>
		/// Виден ли обьект. 
		/// </summary>
		/// <returns><c>true</c> if this instance is available point the specified from point angle distance; otherwise, <c>false</c>.</returns>
		/// <param name="from">From.</param>
		/// <param name="point">Point.</param>
		/// <param name="angle">Angle.</param>
		/// <param name="distance">Distance.</param>
		public static bool IsAvailablePoint(Transform from, Vector3 point, float angle, float distance)
		{
			bool returned = false;

			// Двольно низкая точность, но. 
			if (from != null)
			if (Vector3.Distance(from.position, point) <= distance)
			{
				Vector3 targetPoint = point - from.position;
				// Cosine of the angle between forward and the target; a target at the origin
				// itself gives a zero vector and dot 0.
				float targetDot = Vector3.Dot(from.forward, targetPoint.normalized);

				// Если меньше указанного угла, то мы сможем снайпить мишень. 
				if (targetDot < 1)
				{
					float angleRad = Mathf.Acos(targetDot);
					float rad = angleRad * Mathf.Rad2Deg;
					// Angle is a half-angle in degrees: 45 means a 90 degree cone.
					returned = rad <= angle ? true : false;
				}
				else
				{
					returned = true;
					// Затычка, но работает...
				}
			}	
			return returned;
		}

		/// <summary>
		/// Тестирование видимости объекта сквозь рейкаст.
		/// </summary>
		/// <returns>Обьект, в который попал луч.</returns>
		/// <param name="from">От какого обьекта рассчитывать угол.</param>
		/// <param name="point">Видимая траектория.</param>
		/// <param name="angle">Угол, в котором будет проигнорирован сам обьект.</param>
		/// <param name="distance">Distance.</param>
		/// <param name="mask">Mask.</param>
		public static GameObject IsVisibleObject(Transform from, Vector3 point, float angle, float distance, LayerMask mask)
		{
			GameObject returned = null;

			if (IsAvailablePoint (from, point, angle, distance))
			{
				// The ray stops at distance, so a collider behind the point can still be returned
				// if it lies within range.
				Vector3 dir = point - from.position;
				Ray ray = new Ray (from.position, dir);

				RaycastHit result;

				if (Physics.Raycast (ray , out result, distance , mask))
				{
					// Returns whatever is hit first on the mask, which may be a blocker rather
					// than the target.
					return result.collider.gameObject;
				}
			}

			return returned;
		}


		public static GameObject IsVisibleObject(Transform from, Vector3 point, float angle, float distance, Collider col)
		{
			GameObject returned = null;

			if (IsAvailablePoint (from, point, angle, distance))
			{
				Vector3 dir = point - from.position;
				Ray ray = new Ray (from.position, dir);

				Debug.DrawRay(from.position, dir);

				RaycastHit result;
				// Only tests the given collider; other geometry in between does not block.
				if (col.Raycast(ray ,out result , distance))
				{
					return result.collider.gameObject;
				}
			}

			return returned;
		}

	}

}

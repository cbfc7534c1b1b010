using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace PrilaVan
{
	public class GroupInterestingLevel : MonoBehaviour
	{
		/// <summary>
		/// Group and intest level , rating
		/// </summary>
		private Dictionary<string , int> Rating = new Dictionary<string, int> ();

		System.Collections.IEnumerator GetGroups()
		{
			// Waits one frame so groups registered in other Start methods are present before the
			// copy.
			yield return null;

			List<string> gr = GroupController.GetGroups();
			for (int i = 0; i < gr.Count; i++)
			{
				// Groups registered after this copy are never rated; a repeated name here would
				// throw.
				Rating.Add(gr [i] , (int)StarLevel.Zero);  
			}
		}

		void Start()
		{
			StartCoroutine (GetGroups ());
		}

		/// <summary>
		/// Повышение (или понижение) уровня инерсующего события для определённой группы. 
		/// </summary>
		/// <param name="group">Группа. </param>
		/// <param name="rating">Level rating. </param>
		public void IncreaseRating( string group , int rating)
		{
			// Unknown groups are ignored; a negative rating lowers the level.
			if (!Rating.ContainsKey(group))
				return;

			Rating[group] += rating;
		}

		/// <summary>
		/// Get the rating for group. 
		/// </summary>
		/// <param name="group">бGroup. </param>
		public int GetRating(string group)
		{
			// Unknown groups read as 0, the same as a group that has never been raised.
			if (!Rating.ContainsKey(group))
				return 0;

			return Rating [group];
		}


	}
}

using UnityEngine;
using System.Collections.Generic;



namespace PrilaVan
{
	public class GroupController
	{
		/// <summary>
		/// Static, so the registry is shared by all callers and lives for the whole play session.
		/// </summary>
		private static Dictionary<string, int> Groups = new Dictionary<string, int>();


		/// <summary>
		/// Регистрация новой группы. Если одна существует, то пропускается. 
		/// </summary>
		/// <param name="group"> Название группы. Произвольное. </param>
		/// <param name="rank">Ранг, приоритет. Чем больше ранге, тем важее группа. </param>
		public static bool RegistrateNewGroup(string group, int rank)
		{
			// A duplicate name keeps its first rank; the call always returns false either way.
			if (!Groups.ContainsKey(group))
			{
				Groups.Add(group , rank);
			}
			return false;
		}

		/// <summary>
		/// Список всех установленных групп. 
		/// </summary>
		/// <returns>The groups.</returns>
		public static List<string> GetGroups()
		{
			// Returns a fresh list, so callers can change it without touching the registry.
			List<string> list = new List<string>();
			foreach( KeyValuePair<string, int> gr in Groups)
			{
				list.Add(gr.Key);
			}

			return list;
		}
	}

}

using UnityEngine;

namespace PrilaVan
{
    /// <summary>
    /// A bot's mission, run by the character it is given.
    /// </summary>
    public class IBotMission : MonoBehaviour
    {
        [SerializeField]
        protected CharacterInfo m_Character;

        public CharacterInfo Character
        {
            get { return m_Character; }
        }

        /// <summary>
        /// Without a character set, the mission takes the one on its own object.
        /// </summary>
        protected void Start()
        {
            if (m_Character == null)
                m_Character = GetComponent<CharacterInfo>();
        }
    }
}

/*
 * Bot mission that waits for its group to name a commander before starting. Awake subscribes to
 * the group's commander-change event. The first change stores the character and runs the base
 * Start once, and later changes only replace the stored character.
 */
using UnityEngine;

namespace PrilaVan
{
    public class IGroupMission : IBotMission
    {
        /// <summary>
        /// 取得組織資訊用
        /// </summary>
        [SerializeField]
        protected MasterAI.GroupAI m_Group;
        /// <summary>
        /// 判別是否"第一次"
        /// </summary>
        private bool m_IsFirstTime = false;

        /// <summary>
        /// 指揮官更替設置
        /// </summary>
        /// <param name="character"></param>
        private void CommanderChange(CharacterInfo character)
        {
            m_Character = character;
            if (!m_IsFirstTime)
            {
                m_IsFirstTime = true;
                base.Start();
            }
        }

        /// <summary>
        /// 初始化用
        /// </summary>
        protected void Awake()
        {
            m_Group.OnCommanderChange += CommanderChange;
        }

        /// <summary>
        /// Empty, so startup comes only from the first commander change.
        /// </summary>
        protected void Start()
        {

        }
    }
}

using UnityEngine;

namespace MasterAI
{
    /// <summary>
    /// Ticks first after delay seconds, then after a period drawn between minPeriod and maxPeriod.
    /// </summary>
    public class MasterTimer
    {
        private float m_MinPeriod;
        private float m_MaxPeriod;
        private float m_Wait;
        private float m_Passed;

        public MasterTimer(float delay, float minPeriod, float maxPeriod)
        {
            m_Wait = delay;
            m_MinPeriod = minPeriod;
            m_MaxPeriod = maxPeriod;
        }

        /// <summary>
        /// Adds this frame's time; true once the wait has passed. The overshoot counts toward the
        /// next wait.
        /// </summary>
        public bool ImprovedTick()
        {
            m_Passed += Time.deltaTime;
            if (m_Passed < m_Wait)
                return false;

            m_Passed -= m_Wait;
            m_Wait = m_MinPeriod + (float)MasterScript.rand.NextDouble() * (m_MaxPeriod - m_MinPeriod);
            return true;
        }
    }
}

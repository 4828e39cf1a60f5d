/*
 * Produces a two-phase bob offset: DoBobCycle, run as a coroutine, ramps the offset from 0 to
 * BobAmount over BobDuration seconds and then back to 0 over the same time, while callers read the
 * current value through Offset.
 */
using UnityEngine;
using System.Collections;

namespace UnityStandardAssets.Utility
{
    [System.Serializable]
    public class bl_LerpControlledBob
    {
        public float BobDuration;
        public float BobAmount;

        private float m_Offset = 0f;


        // provides the offset that can be used
        public float Offset()
        {
            return m_Offset;
        }


        public IEnumerator DoBobCycle()
        {
            // make the camera move down slightly
            float t = 0f;
            // Steps once per fixed update but advances t by Time.deltaTime. A BobDuration of zero
            // or less skips both loops.
            while (t < BobDuration)
            {
                m_Offset = Mathf.Lerp(0f, BobAmount, t/BobDuration);
                t += Time.deltaTime;
                yield return new WaitForFixedUpdate();
            }

            // make it move back to neutral
            t = 0f;
            while (t < BobDuration)
            {
                m_Offset = Mathf.Lerp(BobAmount, 0f, t/BobDuration);
                t += Time.deltaTime;
                yield return new WaitForFixedUpdate();
            }
            // Each loop stops before t reaches BobDuration, so the last lerp is short of zero;
            // this makes the cycle end exactly at 0.
            m_Offset = 0f;
        }
    }
}

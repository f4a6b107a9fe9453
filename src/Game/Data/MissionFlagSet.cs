/*
 * Stores mission flags as a growable list of 32-bit words. Set pads the list with zero words as
 * needed and flips one bit, Get reads one bit, and SetWords or Clear replace the whole set.
 */
using System.Collections.Generic;

namespace Games.Mission
{
    /// <summary>The mission flags the server sent: flag id n is bit n % 32 of word n / 32.</summary>
    public class MissionFlagSet
    {
        private readonly List<int> m_Words = new List<int>();

        public bool Get(int nFlagId)
        {
            int nWord = nFlagId >> 5;
            // Negative ids and words past the end of the list read as false. For example, flag 37
            // is word 1 with mask 1 << 5.
            return nFlagId >= 0 && nWord < m_Words.Count && (m_Words[nWord] & (1 << (nFlagId & 31))) != 0;
        }

        public void Set(int nFlagId, bool bValue)
        {
            if (nFlagId < 0)
            {
                return;
            }
            int nWord = nFlagId >> 5;
            // Pads with zero words, so setting flag 70 first creates words 0 through 2 and leaves
            // every other flag false.
            while (m_Words.Count <= nWord)
            {
                m_Words.Add(0);
            }
            if (bValue)
            {
                m_Words[nWord] |= 1 << (nFlagId & 31);
            }
            else
            {
                m_Words[nWord] &= ~(1 << (nFlagId & 31));
            }
        }

        /// <summary>Replaces every flag with the server's words.</summary>
        public void SetWords(IList<int> words)
        {
            m_Words.Clear();
            if (words != null)
            {
                m_Words.AddRange(words);
            }
        }

        public void Clear()
        {
            m_Words.Clear();
        }
    }
}

/*
 * Reuses List<T> objects through a static stack, one for each T. Get pops a pooled list or makes a
 * new one, and Recycle clears a list and pushes it back. The lock lets threads share the pool,
 * which keeps at most 16 lists and does not push a list that is already pooled.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// Pool of lists of T: Get an empty one, Recycle it when done.
    /// </summary>
    public static class MyListPool<T>
    {
        private const int MaxPooled = 16;
        private static readonly Stack<List<T>> s_Pool = new Stack<List<T>>();

        public static List<T> Get()
        {
            lock (s_Pool)
            {
                if (s_Pool.Count > 0)
                {
                    return s_Pool.Pop();
                }
            }
            return new List<T>();
        }

        public static void Recycle(List<T> list)
        {
            if (list == null)
            {
                return;
            }
            list.Clear();
            lock (s_Pool)
            {
                if (s_Pool.Count < MaxPooled && !s_Pool.Contains(list))
                {
                    s_Pool.Push(list);
                }
            }
        }
    }
}

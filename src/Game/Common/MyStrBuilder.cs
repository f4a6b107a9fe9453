/*
 * Reuses StringBuilders through one shared stack: Get pops a pooled builder or makes a new one,
 * and Recycle clears a builder and pushes it back. The stack is locked so threads can share it,
 * holds at most 32 builders, and never holds the same builder twice.
 */
using System.Collections.Generic;
using System.Text;

/// <summary>
/// Pool of StringBuilders: Get a cleared one, Recycle it when done.
/// </summary>
public static class MyStrBuilder
{
    private const int MaxPooled = 32;
    private static readonly Stack<StringBuilder> s_Pool = new Stack<StringBuilder>();

    public static StringBuilder Get()
    {
        lock (s_Pool)
        {
            if (s_Pool.Count > 0)
            {
                return s_Pool.Pop();
            }
        }
        return new StringBuilder();
    }

    public static void Recycle(StringBuilder sb)
    {
        if (sb == null)
        {
            return;
        }
        sb.Clear();
        lock (s_Pool)
        {
            if (s_Pool.Count < MaxPooled && !s_Pool.Contains(sb))
            {
                s_Pool.Push(sb);
            }
        }
    }
}

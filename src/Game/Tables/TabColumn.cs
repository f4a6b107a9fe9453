using System;
using System.Collections.Generic;

namespace Shark
{
    // a list column of a Tab_* row: its values in one cell, split by '|'; an empty cell is an empty list
    public static class TabColumn
    {
        public static List<T> List<T>(string cell, Func<string, T> parse)
        {
            List<T> list = new List<T>();
            if (string.IsNullOrEmpty(cell))
            {
                return list;
            }
            string[] values = cell.Split('|');
            for (int i = 0; i < values.Length; i++)
            {
                list.Add(parse(values[i]));
            }
            return list;
        }
    }
}

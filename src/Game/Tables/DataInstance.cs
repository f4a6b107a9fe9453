using System;
using System.Collections.Generic;

namespace Shark
{
    // the rows of one table, keyed by id, in file order
    public class DataInstance<T> where T : class, IDataUnit, new()
    {
        private static readonly DataInstance<T> s_Instance = new DataInstance<T>();

        public static DataInstance<T> Instance
        {
            get { return s_Instance; }
        }

        private readonly Dictionary<int, T> m_Data = new Dictionary<int, T>();

        public Dictionary<int, T> GetData()
        {
            return m_Data;
        }

        public T GetDataById(int id)
        {
            T data;
            return m_Data.TryGetValue(id, out data) ? data : null;
        }

        public List<T> ListData
        {
            get { return new List<T>(m_Data.Values); }
        }

        public int Count
        {
            get { return m_Data.Count; }
        }

        // one row a line, columns split by tabs; blank lines and lines starting with '#' are skipped
        public void Load(string text)
        {
            Load(text, null);
        }

        // a row that does not parse goes to onInvalid (line number, column count) and is skipped; without it, it throws
        public void Load(string text, Action<int, int> onInvalid)
        {
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            string[] lines = text.Split('\n');
            for (int i = 0; i < lines.Length; i++)
            {
                string row = lines[i].TrimEnd('\r');
                if (row.Trim().Length == 0 || row[0] == '#')
                {
                    continue;
                }
                T data = new T();
                try
                {
                    data.Load(row);
                }
                catch (Exception e)
                {
                    if (onInvalid == null)
                    {
                        throw new FormatException(string.Format("{0} line {1}: {2}", typeof(T).Name, i + 1, e.Message), e);
                    }
                    onInvalid(i + 1, row.Split('\t').Length);
                    continue;
                }
                m_Data[data.GetId()] = data;
            }
        }
    }
}

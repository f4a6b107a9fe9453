using System;
using System.Collections;
using System.Collections.Generic;

namespace Shark
{
    // the loading behind the table lists of the other DataProvider partials
    public partial class DataProvider
    {
        // the text of a table file by its path under the data folder ("Client/UIInfo.txt"); null when absent
        public delegate string ReadAllTextDelegate(string path);

        public delegate void LogDelegate(string format, params object[] objs);

        // paths left out of this load (the pre-game load leaves those of the client and public lists)
        private HashSet<string> m_SkipPaths;

        // set while the paths of a list are only collected
        private List<string> m_CollectPaths;

        // each returns the load coroutine: drive it as a coroutine, or with RunToEnd on a thread; finish runs at its end
        public IEnumerator ReadClientTables(ReadAllTextDelegate read, ReadFinishDelegate finish)
        {
            return Begin(read, finish, null, LoadOnlyClientData());
        }

        public IEnumerator ReadPublicTables(ReadAllTextDelegate read, ReadFinishDelegate finish)
        {
            return Begin(read, finish, null, LoadOnlyPublicData());
        }

        public IEnumerator ReadAllTables(ReadAllTextDelegate read, ReadFinishDelegate finish)
        {
            return Begin(read, finish, null, LoadAllClientData());
        }

        // the tables of the full list that are in neither the client nor the public list
        public IEnumerator ReadPreGameTables(ReadAllTextDelegate read, ReadFinishDelegate finish)
        {
            HashSet<string> skip = new HashSet<string>(CollectPaths(LoadOnlyClientData()));
            skip.UnionWith(CollectPaths(LoadOnlyPublicData()));
            return Begin(read, finish, skip, LoadAllClientData());
        }

        public static void RunToEnd(IEnumerator load)
        {
            while (load.MoveNext())
            {
            }
        }

        private IEnumerator Begin(ReadAllTextDelegate read, ReadFinishDelegate finish, HashSet<string> skip, IEnumerator load)
        {
            readAllTextHandler = read;
            readFinishDelegate = finish ?? delegate { };
            m_SkipPaths = skip;
            return load;
        }

        private List<string> CollectPaths(IEnumerator load)
        {
            ReadFinishDelegate finish = readFinishDelegate;
            List<string> paths = new List<string>();
            m_CollectPaths = paths;
            readFinishDelegate = delegate { };
            try
            {
                RunToEnd(load);
            }
            finally
            {
                m_CollectPaths = null;
                readFinishDelegate = finish;
            }
            return paths;
        }

        // fills the table from its file; an absent or unreadable file leaves it empty and is logged, a bad row is logged and skipped
        private void LoadData<T>(DataInstance<T> data, string path) where T : class, IDataUnit, new()
        {
            if (m_CollectPaths != null)
            {
                m_CollectPaths.Add(path);
                return;
            }
            if (m_SkipPaths != null && m_SkipPaths.Contains(path))
            {
                return;
            }
            string text = null;
            try
            {
                text = readAllTextHandler == null ? null : readAllTextHandler(path);
            }
            catch (Exception e)
            {
                logHandler("table {0} could not be read: {1}", new object[] { path, e.Message });
            }
            if (text == null)
            {
                logHandler("table {0} is absent: loaded empty", new object[] { path });
                return;
            }
            data.Load(text, delegate (int line, int columns)
            {
                logHandler("table {0} line {1} does not parse", new object[] { path, line });
                if (OnInvaildDataEvent != null)
                {
                    OnInvaildDataEvent(typeof(T), line, columns);
                }
            });
        }
    }
}

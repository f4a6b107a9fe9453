/*
 * Declares part of DataProvider's state: a static invalid-data callback, load flags, read and
 * finish delegates, and a logging delegate.
 */
using System;
using Shark;

namespace Shark
{
    public partial class DataProvider
    {
        /// <summary>
        /// 数据类型，行数，列数
        /// </summary>
        public static Action<Type, int, int> OnInvaildDataEvent;
        public bool IsOnlineLoad = false;

        public bool HasLoadServerListConfig = false;
        ReadAllTextDelegate readAllTextHandler;
        ReadFinishDelegate readFinishDelegate;

        /// <summary>
        /// Starts as an empty delegate, so it can be invoked without a null check and drops all
        /// messages until replaced.
        /// </summary>
        public LogDelegate logHandler = delegate (string format, object[] objs)
        {

        };
    }
}

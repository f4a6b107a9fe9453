using UnityEngine;

namespace Shark
{
    /// <summary>
    /// 数据中心:Tab_CommonItem。
    /// </summary>
    public class Tab_CommonItemProvider : DataInstance<Tab_CommonItem>
    {
    }
}

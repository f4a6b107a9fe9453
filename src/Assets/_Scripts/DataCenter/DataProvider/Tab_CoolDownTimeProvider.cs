using UnityEngine;

namespace Shark
{
    /// <summary>
    /// 数据中心:Tab_CoolDownTime。
    /// </summary>
    public class Tab_CoolDownTimeProvider : DataInstance<Tab_CoolDownTime>
    {
    }
}

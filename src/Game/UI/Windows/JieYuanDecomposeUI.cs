using System.Collections.Generic;
using Shark;

// Window class registered by UIManager: the JieYuan decompose window creates, as it opens, its decompose yield tip (child
// "JieYuanFenJieTip") for the first JieYuan item of the bag (not worn); its own logic is not part of this hotfix.
public class JieYuanDecomposeUI : ComponentBase
{
    public override void Awake()
    {
        JieYuanFenJieTip tip = CheckAndAddComp<JieYuanFenJieTip>(transform.Find("JieYuanFenJieTip").gameObject, true);
        List<SMDJieYuanItemUnit> items = GameManager.gameManager.PlayerDataPool.JieYuanData.Items;
        for (int i = 0; i < items.Count; i++)
        {
            if (!items[i].IsEquiped)
            {
                tip.InitFenJie(DataInstance<Tab_JieYuanBase>.Instance.GetDataById(items[i].Id));
                return;
            }
        }
    }
}

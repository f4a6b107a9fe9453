using System.Collections.Generic;
using Shark;
using UnityEngine;

// Window class registered by UIManager: the JieYuan level-up window lists, as it opens, one level-up row (a copy of its
// object 1 in its grid, object 0) per JieYuan item worn; its own logic is not part of this hotfix.
public class JieYuanLevelUpUI : ComponentBase
{
    public override void Awake()
    {
        List<GameObject> gameObjectList = GetAttrList().m_lstGameObj;
        UIGrid grid = gameObjectList[0].GetComponent<UIGrid>();
        List<SMDJieYuanItemUnit> items = GameManager.gameManager.PlayerDataPool.JieYuanData.Items;
        for (int i = 0; i < items.Count; i++)
        {
            if (items[i].IsEquiped)
            {
                GameObject obj = NGUITools.AddChild(grid.gameObject, gameObjectList[1], false);
                obj.name = items[i].Guid.ToString();
                CheckAndAddComp<JieYuanLevelUpUnit>(obj, true).SetJieYuanLevelUpUnit(items[i]);
            }
        }
        grid.Reposition();
    }
}

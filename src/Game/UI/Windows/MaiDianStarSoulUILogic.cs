using System.Collections.Generic;
using Shark;
using UnityEngine;

// Window class registered by UIManager: the MaiDian star-soul window lists, as it opens, one suit button (a copy of its
// object 1 in its grid, object 0) per suit of the star-soul data, the first selected; its own logic is not part of this hotfix.
public class MaiDianStarSoulUILogic : ComponentBase
{
    public override void Awake()
    {
        List<GameObject> gameObjectList = GetAttrList().m_lstGameObj;
        UIGrid grid = gameObjectList[0].GetComponent<UIGrid>();
        List<SMDMaiDianSuit> suits = GameManager.gameManager.PlayerDataPool.MaiDianStarSoulPanelData.SuitList;
        for (int i = 0; i < suits.Count; i++)
        {
            GameObject obj = NGUITools.AddChild(grid.gameObject, gameObjectList[1], false);
            obj.name = suits[i].Id.ToString();
            MaiDianStarSoulBtnItem item = CheckAndAddComp<MaiDianStarSoulBtnItem>(obj, true);
            item.Init(DataInstance<Tab_MaiDianSuit>.Instance.GetDataById(suits[i].Id), suits[i]);
            item.SetSelect(i == 0);
            item.CheckRedPoint();
        }
        grid.Reposition();
    }
}

using System.Collections.Generic;
using Shark;

// Window class registered by UIManager: the JieYuan window creates its compound panel (child "JieYuanCompoundPanel") as it
// opens and gives it the JieYuan compound types (ids 9xx, as the JieYuan recipes' types); its own logic is not part of this hotfix.
public class JieYuanMainUI : ComponentBase
{
    public override void Awake()
    {
        List<Tab_ItemCompoundType> types = new List<Tab_ItemCompoundType>();
        List<Tab_ItemCompoundType> list = DataInstance<Tab_ItemCompoundType>.Instance.ListData;
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].ID / 100 == 9)
            {
                types.Add(list[i]);
            }
        }
        CheckAndAddComp<JieYuanCompoundPanel>(transform.Find("JieYuanCompoundPanel").gameObject, true).Init(types);
    }
}

using Shark;

/// <summary>The description part of an item tip: the item's name and its Tips text of Tab_CommonItem.</summary>
public class ItemExplainTipsUILogic : ComponentBase
{
    private UILabel m_Name;
    private UILabel m_Desc;

    public Tab_CommonItem Item { get; private set; }

    public override void Awake()
    {
        AttributeList attr = GetAttrList();
        m_Name = attr.m_lstLabel[0];
        m_Desc = attr.m_lstLabel[1];
    }

    public void Init(Tab_CommonItem item)
    {
        Item = item;
        if (item == null)
        {
            m_Name.text = string.Empty;
            m_Desc.text = string.Empty;
            return;
        }
        m_Name.text = Utils.GetFellowNameColor(item.Quality) + item.Name;
        m_Desc.text = (item.Tips ?? string.Empty).Replace("#r", "\n").Replace("\\n", "\n");
    }
}

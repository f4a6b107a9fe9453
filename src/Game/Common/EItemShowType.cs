/// <summary>Item show types: the ids of the display rules that Utils.GetBitNumOfItemShowTypeList turns into a UIItemCtrl bit mask.</summary>
public enum EItemShowType
{
    EIS_Pet_Use = 1501,
    ITEM_SHOW_WING = 4801,
}

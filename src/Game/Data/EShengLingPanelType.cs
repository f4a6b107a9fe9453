/// <summary>The page of the ShengLing panel an action shows: activate, strengthen or step up (Invalid keeps the page shown).</summary>
public enum EShengLingPanelType
{
    Type_Invalid = -1,
    Type_JiHuo = 0,
    Type_QiangHua = 1,
    Type_Jie = 2,
}

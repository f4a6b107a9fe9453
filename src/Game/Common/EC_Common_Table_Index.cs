/// <summary>The sound ids (Tab_Sounds) of the common UI sounds.</summary>
public enum EC_Common_Table_Index
{
    PUB_BTN_CLICK = 22000,
    PUB_COMMON_32 = 22032,
}

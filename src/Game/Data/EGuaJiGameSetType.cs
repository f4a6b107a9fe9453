/// <summary>Bit index of an AFK (GuaJi) setting in the EMD_GuaJiGameSet mission data.</summary>
public enum EGuaJiGameSetType
{
}

/// <summary>The anchors of the main HUD under which NewMianUIControlLogic places its parts.</summary>
public enum EMainUIAchorType
{
    Type_Top,
    Type_TopRight,
    Type_TopLeft,
    Type_Bottom,
    TYpe_BottomRight,
    Type_BottomLeft,
    Type_Center,
    Type_Left,
}

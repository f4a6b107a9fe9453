/// <summary>Base attributes of a role: name, level and its Tab_RoleBaseAttr row.</summary>
public class BaseAttr
{
    public string RoleName = "";
    public int Level;
    public int RoleBaseID = -1;
    /// <summary>The appearance wing shown (Tab_WingTransmog id).</summary>
    public int WingId = -1;
}

/// <summary>What a privilege (TeQuan) gain applies to: the TagType of Tab_teQuanGain.</summary>
public enum EPrivilegeTagType
{
    LingBao = 1,
}

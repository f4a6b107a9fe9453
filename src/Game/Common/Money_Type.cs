/// <summary>
/// Money kinds of the player's money pool.
/// </summary>
public enum Money_Type
{
    E_Money_YuanBao = 1,
}

/*
 * Hands each non-null wing-change reply whole to WingData.WingChange of the player's data pool.
 */
using Shark;

public class GC_WingChange_RetHandler
{
    public static void Execute(object msg)
    {
        GC_WingChange_Ret ret = msg as GC_WingChange_Ret;
        if (ret == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.WingData.WingChange(ret);
    }
}

/// <summary>The two battle passes: the reward column each shows (Tab_ZhanLingLibao item lists) and whether each is bought.</summary>
public class ShenWangZhanLingData
{
    public int WuShuangIndex;
    public int ShenWangIndex;
    private bool m_WuShuangUnlock;
    private bool m_ShenWangUnlock;

    public bool IsUnLockWuShuangZhanLing()
    {
        return m_WuShuangUnlock;
    }

    public bool IsUnLockShenWangZhanLing()
    {
        return m_ShenWangUnlock;
    }

    public void UpdateData(int nWuShuangIndex, int nShenWangIndex, bool bWuShuangUnlock, bool bShenWangUnlock)
    {
        WuShuangIndex = nWuShuangIndex;
        ShenWangIndex = nShenWangIndex;
        m_WuShuangUnlock = bWuShuangUnlock;
        m_ShenWangUnlock = bShenWangUnlock;
    }
}

namespace Shark
{
    /// <summary>Kind of a mission.</summary>
    public enum EMission_Type
    {
        Mission_Main = 1,
    }
}

namespace Shark
{
    // a row of a table: filled from one tab-separated line, keyed by GetId()
    public interface IDataUnit
    {
        void Load(string dataRow);

        int GetId();
    }
}

namespace Shark
{
    public partial class DataProvider
    {
        // true: a row keeps its text and parses its columns on the first read of one
        public static bool IsDelayLoad = false;
    }
}

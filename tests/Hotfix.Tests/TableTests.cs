/*
 * Checks table loading. Load fills rows from tab-separated text in both delay and eager modes.
 * ReadClientTables still finishes and logs the path when a table file reads as null. Shared static
 * state (the delay flag and the WarPetSkillLimit rows) is restored in finally so other tests see
 * the real tables.
 */
using System.Collections.Generic;
using Shark;
using UnityEngine;
using Xunit;

public class TableTests
{
    /// <summary>
    /// An empty MonoBehaviour, there only to host the ReadClientTables coroutine.
    /// </summary>
    private class Loader : MonoBehaviour
    {
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void RowsFillTheTableWithTheirColumns(bool delayLoad)
    {
        bool saved = DataProvider.IsDelayLoad;
        DataProvider.IsDelayLoad = delayLoad;
        try
        {
            DataInstance<Tab_WarPetSkillLimit>.Instance.GetData().Clear();
            // The header line starts with #, one row ends in CRLF and a blank line sits between
            // rows; two rows result, and 40 still parses despite the trailing \r.
            DataInstance<Tab_WarPetSkillLimit>.Instance.Load("# ID\tLimitLevel\n3\t40\r\n\n7\t95\n");

            Assert.Equal(2, DataInstance<Tab_WarPetSkillLimit>.Instance.GetData().Count);
            Assert.Equal(40, DataInstance<Tab_WarPetSkillLimit>.Instance.GetDataById(3).LimitLevel);
            Assert.Equal(95, DataInstance<Tab_WarPetSkillLimit>.Instance.ListData[1].LimitLevel);
            // An id with no row gives null rather than throwing.
            Assert.Null(DataInstance<Tab_WarPetSkillLimit>.Instance.GetDataById(5));
        }
        finally
        {
            DataProvider.IsDelayLoad = saved;
            DataInstance<Tab_WarPetSkillLimit>.Instance.GetData().Clear();
            // Reloads the shipped table from Resources so later tests find its real rows.
            DataInstance<Tab_WarPetSkillLimit>.Instance.Load(Resources.Load<TextAsset>("Public/WarPetSkillLimit").text);
        }
    }

    [Fact]
    public void AbsentTableLoadsEmptyAndTheLoadStillFinishes()
    {
        List<string> logged = new List<string>();
        DataProvider provider = new DataProvider();
        provider.logHandler = (format, objs) => logged.Add(string.Format(format, objs));
        DataInstance<Tab_Bullet>.Instance.GetData().Clear();
        bool finished = false;
        // Only Client/UIInfo.txt returns text, one LoginUI row with id 31; every other table path
        // reads as null.
        DataProvider.ReadAllTextDelegate read = path => path == "Client/UIInfo.txt" ? "31\tLoginUI\t0\t10\t0\t-1\t0\t\n" : null;

        new GameObject("TableLoader").AddComponent<Loader>().StartCoroutine(provider.ReadClientTables(read, () => finished = true));

        Assert.True(FrameLoop.RunUntil(() => finished));
        Assert.Equal("LoginUI", DataInstance<Tab_UIInfo>.Instance.GetDataById(31).Path);
        Assert.Empty(DataInstance<Tab_Bullet>.Instance.GetData());
        // The missing Bullet table is logged with its path and loads empty; it does not stop the
        // load.
        Assert.Contains(logged, line => line.Contains("Client/Bullet.txt"));
    }
}

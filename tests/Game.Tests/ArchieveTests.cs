/*
 * Checks achievement progress and rewards through the game's shared singletons: kills are made
 * with test commands, composite progress is seeded from CompositeCount, and collecting an award is
 * checked both in memory and in the save file.
 */
using Xunit;

public class ArchieveTests : GameTestBase
{
    [Fact]
    public void OnceOnlyStopsAtValueAndFinishRunsTheAction()
    {
        int finished = 0;
        // The finish callback is a field on the shared GamePlayManager singleton, so the finally
        // clears it to keep it from firing in later tests.
        GamePlayManager.Instance.ArchieveFinishAction = delegate { finished++; };
        try
        {
            // Each round kills the whole field and refills it; one "monsterdeath" counts three
            // kills (see CommandLineTests), so three rounds reach 9, yet progress is expected to
            // stop at 5 and the callback to run only once.
            for (int i = 0; i < 3; i++)
            {
                TestCommandLine.Instance.CommandLine("monsterdeath");
                GamePlayManager.Instance.CreatAll();
            }
        }
        finally
        {
            GamePlayManager.Instance.ArchieveFinishAction = null;
        }

        Assert.Equal(5, FindArchieve(1).CurPlan);
        Assert.Equal(1, finished);
    }

    [Fact]
    public void CompositeAchievementStartsNoLowerThanCompositeCount()
    {
        ArchieveBase data = new ArchieveBase();
        data.Id = 19;
        GamePlayManager.Instance.CompositeCount = 15;
        Archieve archieve = new Archieve();

        // Init is expected to take the larger of its argument and CompositeCount: 3 gives 15, 20
        // gives 20.
        archieve.Init(data, 3);
        Assert.Equal(15, archieve.CurPlan);
        archieve.Init(data, 20);
        Assert.Equal(20, archieve.CurPlan);
    }

    [Fact]
    public void GetAwardUnlocksTheSkinOrPaysMojingAndSaves()
    {
        Archieve kill = FindArchieve(1);
        Assert.False(kill.IsGetAward());
        kill.GetAward();
        Assert.True(kill.IsGetAward());
        Assert.Equal(new int[] { 101 }, GamePlayManager.Instance.AllUnLockSkin);

        // With 27 composites, collecting achievement 19 is expected to pay 10 Mojing and leave its
        // progress at 7, and the save is read back to show both were written.
        TestCommandLine.Instance.CommandLine("compo 27");
        FindArchieve(19).GetAward();
        Assert.Equal(10UL, GamePlayManager.Instance.Mojing);
        Assert.Equal(7, FindArchieve(19).CurPlan);

        GlobalArchive save = ReadSave();
        Assert.Equal(10UL, save.Mojing);
        Assert.Equal(7, save.ArchievePlanDic["19"]);
        Assert.Equal(new int[] { 101 }, save.AllUnLockSkin);
    }
}

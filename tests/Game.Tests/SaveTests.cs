/*
 * Round-trips the global save: game state is built through test commands, written with SaveGlobal,
 * wiped in memory, then restored with LoadGlobal, and a second test edits the saved time in the
 * file to check the gold paid on load.
 */
using System.Collections.Generic;
using System.IO;
using LitJson;
using Xunit;

public class SaveTests : GameTestBase
{
    [Fact]
    public void LoadGlobalReadsBackWhatSaveGlobalWrote()
    {
        GamePlayManager manager = GamePlayManager.Instance;
        TestCommandLine.Instance.CommandLine("addchar 3");
        TestCommandLine.Instance.CommandLine("addmojing 9");
        TestCommandLine.Instance.CommandLine("compo 4");
        TestCommandLine.Instance.CommandLine("elf 2");
        FindArchieve(1).GetAward();
        manager.AllCharacterList[0].Init(manager.AllCharacterList[0].Data, 42);
        manager.Level = 2;
        ArchiveManager.Instance.SaveGlobal();

        // Each field is reset to a value different from the saved one, so every assertion below
        // depends on LoadGlobal.
        manager.Gold = manager.Mojing = 0;
        manager.Level = 1;
        manager.AllCharacterList.Clear();
        manager.AllKillMonsterDic.Clear();
        manager.AllUnLockSkin = new List<int>();
        FindArchieve(19).CurPlan = 0;
        ArchiveManager.Instance.LoadGlobal();

        Assert.InRange(manager.Gold, 30UL, 40UL);
        Assert.Equal(9UL, manager.Mojing);
        Assert.Equal(2, manager.Level);
        Assert.Equal(42, (int)Assert.Single(manager.AllCharacterList).m_CurLevel);
        Assert.Equal(1, manager.AllKillMonsterDic[2]);
        Assert.Equal(new int[] { 101 }, manager.AllUnLockSkin);
        Assert.Equal(4, FindArchieve(19).CurPlan);
    }

    [Fact]
    public void LoadGlobalPaysGoldForTheTimeSinceTheSave()
    {
        TestCommandLine.Instance.CommandLine("level 3");
        ArchiveManager.Instance.SaveGlobal();
        GlobalArchive save = ReadSave();
        // Moving SaveTime back by 100 makes the load see that much time passed since the save.
        save.SaveTime -= 100;
        File.WriteAllText(SavePath, JsonMapper.ToJson(save));

        ArchiveManager.Instance.LoadGlobal();

        Assert.InRange(GamePlayManager.Instance.Gold, 1000UL, 1050UL);
        // The progress of archieve 4 must track the gold just paid.
        Assert.Equal(GamePlayManager.Instance.Gold, FindArchieve(4).CurPlan);
    }
}

/*
 * Drives the debug command line through TestCommandLine and checks the results in the game
 * singletons and the save file. CommandLine returns true for a command it knows and false
 * otherwise; command names are matched without regard to case, as "AddMojing" shows.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class CommandLineTests : GameTestBase
{
    private static bool Command(string content)
    {
        return TestCommandLine.Instance.CommandLine(content);
    }

    [Fact]
    public void AddGoldAndMojingAreAddedAndSaved()
    {
        // A missing amount changes nothing, text that is not a number throws FormatException and a
        // negative one throws OverflowException, so bad amounts escape CommandLine instead of
        // returning false.
        Assert.True(Command("addgold 100"));
        Assert.True(Command("AddMojing 7"));
        Command("addgold");

        Assert.Equal(100UL, GamePlayManager.Instance.Gold);
        Assert.Equal(7UL, GamePlayManager.Instance.Mojing);
        Assert.Equal(100UL, ReadSave().Gold);
        Assert.Equal(7UL, ReadSave().Mojing);
        Assert.Throws<FormatException>(() => Command("addgold abc"));
        Assert.Throws<OverflowException>(() => Command("addgold -1"));
    }

    [Fact]
    public void AtkLevelLevelAndAddProbSetTheirValues()
    {
        Command("atklevel 4");
        Command("level 3");
        // With no argument, addprob sets BattleUi.TestProb to 100.
        Command("addprob");

        Assert.Equal(4, GamePlayManager.Instance.CurAtkLevel);
        Assert.Equal(3, GamePlayManager.Instance.Level);
        Assert.Equal(100, BattleUi.TestProb);
    }

    [Fact]
    public void JumpTimePaysOfflineGoldAndRebuildsTheField()
    {
        // At level 2, ten jumped units pay 50 gold and leave two monsters; at level 4, which has
        // no row in the shipped PlayerData, nothing is paid and the field is left empty.
        Command("level 2");
        Command("jumptime 10");

        Assert.Equal(50UL, GamePlayManager.Instance.Gold);
        Assert.Equal(2, BattleManager.Instance.AllMonsterList.Count);

        Command("level 4");
        Command("jumptime 10");
        Assert.Equal(50UL, GamePlayManager.Instance.Gold);
        Assert.Empty(BattleManager.Instance.AllMonsterList);
    }

    [Fact]
    public void StoryShowsLinesInIndexOrderAndLogsAnUnknownId()
    {
        // Lines are split on Environment.NewLine so the test runs the same on any platform.
        string[] lines = CaptureConsole(delegate { Command("story 1"); }).Trim().Split(Environment.NewLine);

        Assert.Equal(new string[] { "小萌: 前面有怪物挡路。", "史莱姆: 想过去? 先打败我!", "小萌: 萌王们, 出发!" }, lines);
        Assert.Equal("对话不存在: 5", CaptureConsole(delegate { Command("story 5"); }).Trim());
    }

    [Fact]
    public void MonsterDeathPaysGoldAndCountsKills()
    {
        foreach (string command in new string[] { "monsterdeath", "elf 1" })
        {
            // The save is deleted before each command, so both runs start from the same fresh
            // state.
            ArchiveManager.Instance.DeleteGlobalArchive();
            Command(command);

            Assert.Empty(BattleManager.Instance.AllMonsterList);
            // Killing the three starting monsters pays 60 gold, of which monster 3 pays 30 by the
            // shipped MonsterData.
            Assert.Equal(60UL, GamePlayManager.Instance.Gold);
            Assert.Equal(1, GamePlayManager.Instance.AllKillMonsterDic[3]);
            Assert.Equal(new int[] { 1, 2, 3 }, GamePlayManager.Instance.AllFindMonsterList);
            Assert.Equal(3, FindArchieve(1).CurPlan);
        }
    }

    [Fact]
    public void ElfTwoKillsOnlyMonstersNearThePointer()
    {
        // Input.mousePosition starts at the screen centre, so elf 2 kills monsters 1 and 2 and
        // leaves monster 3, paying 30 gold.
        Command("elf 2");

        Assert.Equal(3, BattleManager.Instance.AllMonsterList[0].Data.Id);
        Assert.Single(BattleManager.Instance.AllMonsterList);
        Assert.Equal(30UL, GamePlayManager.Instance.Gold);
    }

    [Fact]
    public void ElfThreeToFiveSetTheBattleBuffs()
    {
        BattleManager battle = BattleManager.Instance;
        // The buff timers are preset to 5 so the test can show that elf 3 to 5 set them back to 0.
        battle.m_FrostTime = battle.m_AtkUpTime = battle.m_SpeedUpTime = 5;

        Assert.Equal("", CaptureConsole(delegate { Command("elf 3"); }));
        Command("elf 4");
        Command("elf 5");

        Assert.True(battle.IsFrost && battle.IsAtkUp && battle.IsSpeedUp);
        Assert.Equal(0, battle.m_FrostTime + battle.m_AtkUpTime + battle.m_SpeedUpTime);
        // Effect 5 is built under the name given by its table OutLook, and id 6 has no effect row,
        // so it gives null.
        Assert.Equal("FrostEffect", EffectManager.Instance.CreateEffect(5, Vector3.zero).name);
        Assert.Null(EffectManager.Instance.CreateEffect(6, Vector3.zero));
    }

    [Fact]
    public void ElfSixGivesMojingWithAHint()
    {
        string hint = CaptureConsole(delegate { Command("elf 6"); }).Trim();

        ulong mojing = GamePlayManager.Instance.Mojing;
        // The Mojing gift is random and falls between 30 and 199.
        Assert.InRange(mojing, 30UL, 199UL);
        Assert.Equal(string.Format("获得{0}萌晶", mojing), hint);
    }

    [Fact]
    public void ElfSevenPaysTheFieldsGoldAndOtherCodesDoNothing()
    {
        // An unknown elf code still counts as handled but pays nothing.
        Assert.True(Command("elf 9"));
        Assert.Equal(0UL, GamePlayManager.Instance.Gold);

        // Elf 7 pays the 60 gold the field is worth without removing any monster.
        Command("elf 7");
        Assert.Equal(60UL, GamePlayManager.Instance.Gold);
        Assert.Equal(3, BattleManager.Instance.AllMonsterList.Count);
    }

    [Fact]
    public void AddCharAddsALevelOneCharacterAndLogsAnUnknownId()
    {
        // An unknown id only logs, so the list and the save hold just character 2 at level 1.
        Command("addchar 2");
        Assert.Equal("萌王不存在: 9", CaptureConsole(delegate { Command("addchar 9"); }).Trim());

        Character character = Assert.Single(GamePlayManager.Instance.AllCharacterList);
        Assert.Equal(2, character.Data.Id);
        Assert.Equal(1, (int)character.m_CurLevel);
        Assert.Equal(new int[] { 2 }, ReadSave().CharacterIdList);
    }

    [Fact]
    public void CompoAndShowAdAdvanceTheirAchievements()
    {
        // The kill achievement stays at 0, showing compo and showad touch only their own
        // achievements.
        Command("compo 0");
        Command("compo 3");
        Command("showad 2");

        Assert.Equal(3, FindArchieve(19).CurPlan);
        Assert.Equal(2, FindArchieve(2).CurPlan);
        Assert.Equal(0, FindArchieve(1).CurPlan);
    }

    [Fact]
    public void PopWindowOpensTheWindowAndIsHandled()
    {
        Assert.True(Command("popwindow ShopWnd"));
        Assert.True(UiManager.Instance.m_AllWndDic["ShopWnd"].activeSelf);
        Assert.False(Command("nonsense"));
    }

    [Fact]
    public void DeleteDataStartsANewGame()
    {
        Command("addgold 100");
        Command("compo 2");
        Command("level 2");
        Command("monsterdeath");

        // DeleteData removes the save file and resets gold, level, kills and achievements, then
        // refills the field with the three level-1 monsters.
        TestCommandLine.Instance.DeleteData();

        Assert.False(File.Exists(SavePath));
        Assert.Equal(0UL, GamePlayManager.Instance.Gold);
        Assert.Equal(1, GamePlayManager.Instance.Level);
        Assert.Empty(GamePlayManager.Instance.AllKillMonsterDic);
        Assert.Equal(0, FindArchieve(19).CurPlan);
        Assert.Equal(3, BattleManager.Instance.AllMonsterList.Count);
    }

    [Fact]
    public void AddIllCountAddsAHundredKillsForEachFoundMonster()
    {
        // Elf 2 kills monsters 1 and 2, so only they have been found; AddIllCount adds 100 to each
        // found monster, giving 101, and monster 3 gets no entry.
        Command("elf 2");
        TestCommandLine.Instance.AddIllCount();

        Assert.Equal(101, GamePlayManager.Instance.AllKillMonsterDic[1]);
        Assert.Equal(101, GamePlayManager.Instance.AllKillMonsterDic[2]);
        Assert.False(GamePlayManager.Instance.AllKillMonsterDic.ContainsKey(3));
    }
}

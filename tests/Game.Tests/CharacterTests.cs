/*
 * Checks how Character turns its table row and level into attack, durability and level-up cost,
 * and the special traits that unlock at level 100; the expected numbers come from the shipped
 * CharacterData table.
 */
using System;
using Xunit;

public class CharacterTests : GameTestBase
{
    /// <summary>
    /// Builds the character straight from the shipped row, without adding it to the player's list.
    /// </summary>
    private static Character Make(int id, int level)
    {
        Character character = new Character();
        character.Init(ConfigManager.Instance.FindData<CharacterData>().FindCharacter(id), level);
        return character;
    }

    [Fact]
    public void InitSetsAttackAndDurabilityFromLevel()
    {
        // Character 1 at level 45 is expected to have attack 145 and durability 7 in the shipped
        // table.
        Character character = Make(1, 45);
        Assert.Equal(145UL, character.CurAttack);
        Assert.Equal(7, character.Durability);
    }

    [Fact]
    public void UpPaysLevelTimesUpGoldAndRaisesTheMowangLevel()
    {
        // Product adds one character to AllCharacterList, which Up needs in order to raise the
        // achievement below.
        GamePlayManager.Instance.Product(false, 1);
        Character character = GamePlayManager.Instance.AllCharacterList[0];
        character.Init(character.Data, 4);
        GamePlayManager.Instance.AddGold(250);

        // Going from level 4 to 5 is expected to spend 200 of the 250 gold, leaving 50, and to
        // raise achievement 3 to 5, finishing it.
        character.Up();

        Assert.Equal(5, (int)character.m_CurLevel);
        Assert.Equal(50UL, GamePlayManager.Instance.Gold);
        Assert.Equal(25UL, character.CurAttack);
        Archieve mowang = FindArchieve(3);
        Assert.Equal(5, mowang.CurPlan);
        Assert.True(mowang.IsFinish());
    }

    [Fact]
    public void UpStopsWithAHintAtMaxLevelOrWithoutGold()
    {
        // At level 2, 99 gold is too little: the hint goes to the console and neither level nor
        // gold changes.
        Character poor = Make(1, 2);
        GamePlayManager.Instance.AddGold(99);
        Assert.Equal("萌币不足", CaptureConsole(poor.Up).Trim());
        Assert.Equal(2, (int)poor.m_CurLevel);
        Assert.Equal(99UL, GamePlayManager.Instance.Gold);

        // Level 200 is the top; even with ample gold Up only prints the hint.
        Character top = Make(1, 200);
        GamePlayManager.Instance.AddGold(100000);
        Assert.Equal("萌王已达到最高等级", CaptureConsole(top.Up).Trim());
        Assert.Equal(200, (int)top.m_CurLevel);
    }

    [Fact]
    public void SpecialTraitsStartAtLevelOneHundredAndStepEveryHundred()
    {
        // Speed is 0 below level 100, 0.15 at 100, and 0.2 at 250, because only one more step of
        // 0.05 is reached at 200.
        Assert.Equal(0f, Make(1, 99).GetSpecialSpeed());
        Assert.Equal(0.15f, Make(1, 100).GetSpecialSpeed());
        Assert.Equal(0.2f, Make(1, 250).GetSpecialSpeed());
        // Each trait belongs to one character: character 1 has no crit damage, character 2 has 0.5
        // and character 3 has 0.1 crit chance.
        Assert.Equal(0f, Make(1, 100).GetCritHurm());
        Assert.Equal(0.5f, Make(2, 100).GetCritHurm());
        Assert.Equal(0.1f, Make(3, 100).GetCritProb());
        Assert.False(Make(3, 100).GetNoDurProb());
    }

    [Fact]
    public void SpecialDesShowsTheTraitOnlyFromLevelOneHundred()
    {
        string head = "特性：" + Environment.NewLine;
        Assert.Equal(head + "100级解锁", Make(1, 99).GetSpecialDes());
        Assert.Equal(head + "攻击速度提升20%", Make(1, 200).GetSpecialDes());

        CharacterBase twoValues = new CharacterBase();
        twoValues.SpecialId = 4;
        twoValues.StartParam = "15";
        twoValues.UpParam = "5";
        Character character = new Character();
        character.Init(twoValues, 100);
        Assert.Equal(head + "{0}%概率额外获得{1}%萌币100级解锁", character.GetSpecialDes());
    }
}

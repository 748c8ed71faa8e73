/*
 * Checks that config tables load from XML, index their rows by key and reject duplicate keys,
 * using both the shipped tables and small tables written to temporary files. The last test shows
 * that TextData indexes Crc rows differently in and out of play mode.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class ConfigTableTests : GameTestBase
{
    /// <summary>
    /// Writes the XML to a temporary file, loads it through ConfigManager.LoadData and deletes the
    /// file even when loading throws.
    /// </summary>
    private static T Load<T>(string xml) where T : ExcelBase
    {
        string path = Path.GetTempFileName();
        File.WriteAllText(path, xml);
        try
        {
            return ConfigManager.Instance.LoadData<T>(path);
        }
        finally
        {
            File.Delete(path);
        }
    }

    [Fact]
    public void ShippedTablesAreLoadedAndFoundById()
    {
        ConfigManager config = ConfigManager.Instance;
        // Lookups of an id that has no row give null rather than throw.
        Assert.Equal("阿呆", config.FindData<CharacterData>().FindCharacter(2).Name);
        Assert.Null(config.FindData<CharacterData>().FindCharacter(99));
        Assert.Equal(30UL, config.FindData<MonsterData>().FindMonster(3).Gold);
        Assert.Equal(new List<int> { 2, 3 }, config.FindData<LevelData>().FindLevel(1).LevelContentList[1].MonsterList);
        Assert.Equal(new List<float> { 0.5f, 0.5f }, config.FindData<PlayerData>().FindPlayerLevelBase(2).MonsterProductPro);
        Assert.Null(config.FindData<PlayerData>().FindPlayerLevelBase(4));
        Assert.Equal(1, config.FindData<ArchieveData>().FindArchieve(19).Cond);
        Assert.Equal("FrostEffect", config.FindData<EffectData>().FindEffectPropByID(5).OutLook);
        Assert.Equal(3, config.FindData<TalkData>().FindTalkById(1).TalkContentList.Count);
        Assert.Equal("获得{0}萌晶", LanguageManager.Instance.GetWordById(9));
        Assert.Equal("", LanguageManager.Instance.GetWordById(1));
    }

    [Fact]
    public void TablesWithoutShippedDataAreFoundAfterLoading()
    {
        MapData map = Load<MapData>("<MapData><MapSettingList SceneName=\"Battle\" SceneFX=\"Snow\" /></MapData>");
        Assert.Equal("Snow", map.GetSetByName("Battle").SceneFX);
        // Scene names are matched case-sensitively, so "battle" finds nothing.
        Assert.Null(map.GetSetByName("battle"));

        TaskData task = Load<TaskData>("<TaskData><TaskList ParamID=\"1\" /><TaskList ParamID=\"2\" /></TaskData>");
        // Rows without a type attribute are grouped under type 0 in file order, so index 1 is the
        // second row; type 1 has no rows and gives null.
        Assert.Equal(2, task.FindTaskList((TaskType)0)[1].ParamID);
        Assert.Null(task.FindTaskList((TaskType)1));

        ShopData shop = Load<ShopData>("<ShopData><ShopList ID=\"1\" Name=\"萌晶\" /><PCShopList ID=\"2\" Name=\"PC\" /></ShopData>");
        Assert.Equal("萌晶", shop.FindShopById(1).Name);
        // FindShopById searches only ShopList rows, not PCShopList rows.
        Assert.Null(shop.FindShopById(2));

        GuideData guide = Load<GuideData>("<GuideData><GuideList ID=\"4\"><GuideEvent Text=\"点击\" /></GuideList></GuideData>");
        Assert.Equal("点击", guide.FindeGuideById(4).GuideEvents[0].Text);

        IlluData illu = Load<IlluData>("<IlluData><MonsterIlluList MonsterID=\"7\" Award=\"3\" /></IlluData>");
        Assert.Equal(3, illu.FindMonsterIll(7).Award);

        CulData cul = Load<CulData>("<CulData><ProductCulList ID=\"1\" Name=\"产量\" /><BattleCulList ID=\"1\" Name=\"攻击\" /></CulData>");
        Assert.Equal("产量", cul.FindProduct(1).Name);
        Assert.Equal("攻击", cul.FindBattle(1).Name);
    }

    [Fact]
    public void DuplicateIdAndMissingListFailAndKeepTheLoadedTable()
    {
        // A repeated ID throws ArgumentException, and the shipped CharacterData is still the one
        // found afterwards.
        Assert.Throws<ArgumentException>(() => Load<CharacterData>("<CharacterData><CharacterList ID=\"1\" /><CharacterList ID=\"1\" /></CharacterData>"));
        // Init on a table whose row list was never loaded throws NullReferenceException.
        Assert.Throws<NullReferenceException>(() => new MonsterData().Init());
        Assert.Equal("小萌", ConfigManager.Instance.FindData<CharacterData>().FindCharacter(1).Name);
    }

    [Fact]
    public void EffectConstructionFillsFortyAndSkipsDuplicates()
    {
        EffectData effect = new EffectData();
        // Construction fills 40 rows, ids 1 to 40, whose OutLook is 5000 plus id minus 1: id 1
        // gives "5000", id 40 gives "5039". The added second row with id 1 is skipped by Init and
        // the first row is kept.
        effect.Construction();
        EffectProperty duplicate = new EffectProperty();
        duplicate.Id = 1;
        duplicate.OutLook = "Duplicate";
        effect.MagicPropertyList.Add(duplicate);
        effect.Init();
        Assert.Equal("5000", effect.FindEffectPropByID(1).OutLook);
        Assert.Equal("5039", effect.FindEffectPropByID(40).OutLook);
        Assert.Null(effect.FindEffectPropByID(41));
    }

    [Fact]
    public void TextCrcRowsAreRecomputedOnlyInPlayMode()
    {
        TextBase crcRow = new TextBase();
        crcRow.ID = 1;
        crcRow.Crc = 7;
        crcRow.ExtractType = ExtractLangueEnum.Crc;
        crcRow.Content = "a&b<c>\r\nd\ne";
        TextBase plainRow = new TextBase();
        plainRow.ID = 2;
        plainRow.Content = "x";
        TextBase secondPlainRow = new TextBase();
        secondPlainRow.ID = 3;
        TextData text = new TextData();
        text.TextList = new List<TextBase> { crcRow, plainRow, secondPlainRow };

        // Application.isPlaying is a static flag shared by all tests, so it is restored in the
        // finally even if Init throws.
        Application.isPlaying = false;
        try
        {
            text.Init();
        }
        finally
        {
            Application.isPlaying = true;
        }
        // Outside play mode the row is indexed under its stored Crc, 7.
        Assert.Same(crcRow, text.FindTextBaseByCrc(7));

        // In play mode the Crc is recomputed from the content after XML escaping: & becomes &amp;,
        // < and > become &lt; and &gt;, and both "\r\n" and "\n" become &#xA;. The old key 7 no
        // longer finds the row, and plain rows are not indexed under 0.
        text.Init();
        Assert.Null(text.FindTextBaseByCrc(7));
        Assert.Same(crcRow, text.FindTextBaseByCrc(Crc32.GetCrc32("a&amp;b&lt;c&gt;&#xA;d&#xA;e")));
        Assert.Null(text.FindTextBaseByCrc(0));
        Assert.Same(plainRow, text.FindTextBaseById(2));

        // Two Crc rows with the same content give the same key, so Init throws ArgumentException.
        plainRow.ExtractType = ExtractLangueEnum.Crc;
        plainRow.Content = crcRow.Content;
        Assert.Throws<ArgumentException>(() => text.Init());
    }
}

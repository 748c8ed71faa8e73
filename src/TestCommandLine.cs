/*
 * Interprets developer console commands. CommandLine matches the text against known prefixes and
 * calls the matching manager, and returns false only when no prefix matches. Most commands read
 * one space-separated argument, which stays zero when it is absent. DeleteData resets the global
 * archive, and AddIllCount raises the kill count of every found monster.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

/// <summary>
/// 控制台关键字触发通知
/// </summary>
public class TestCommandLine : Singleton<TestCommandLine>
{

    public TestCommandLine()
    {
        // Init returns immediately, so construction does nothing beyond creating the instance.
        Init();
    }


    public void Init()
    {
        return;
    }

    /// <summary>
    /// 恢复出厂
    /// </summary>
    public void DeleteData()
    {
        Singleton<ArchiveManager>.Instance.DeleteGlobalArchive();
    }

    public void AddIllCount()
    {
        foreach (var id in Singleton<GamePlayManager>.Instance.AllFindMonsterList)
        {
            // Each id in the found-monster list gets 100 separate AddKillMonsterCount calls.
            for (int i = 0; i < 100; i++)
            {
                Singleton<GamePlayManager>.Instance.AddKillMonsterCount(id);
            }
        }
    }

    /// <summary>
    /// 用命令行给的指令名称和参数 触发对应消息
    /// </summary>
    /// <param name="content"></param>
    public bool CommandLine(string content)
    {
        // Checked before lowercasing, so the window name keeps its case. It is outside the if/else
        // chain below, so it returns true itself once the window is handled.
        if (content.StartsWith("popwindow"))
        {
            string[] strArray = content.Split(' ');
            string windowName = "";
            if (strArray.Length >= 2)
            {
                windowName = strArray[1];
            }
            if (!string.IsNullOrEmpty(windowName))
            {
                Singleton<UiManager>.Instance.PopUpWnd(windowName);
            }
            return true;
        }
        // From here on, matching uses lowercased, trimmed text, so "AddGold 5" is accepted.
        content = content.ToLower().Trim();
        if (content.StartsWith("addgold"))
        {
            string[] strArray = content.Split(' ');
            ulong changeNum = 0;
            if (strArray.Length >= 2)
            {
                // Parse is not guarded. A non-numeric or negative value throws out of CommandLine,
                // and so does a double space, which leaves strArray[1] empty. "addgold" alone adds
                // 0.
                changeNum = ulong.Parse(strArray[1]);
            }
            Singleton<GamePlayManager>.Instance.AddGold(changeNum, true);
        }
        else if (content.StartsWith("addmojing"))
        {
            string[] strArray = content.Split(' ');
            ulong changeNum = 0;
            if (strArray.Length >= 2)
            {
                changeNum = ulong.Parse(strArray[1]);
            }
            Singleton<GamePlayManager>.Instance.AddMojing(changeNum, true);
        }
        else if (content.StartsWith("atklevel"))
        {
            string[] strArray = content.Split(' ');
            int changeNum = 0;
            if (strArray.Length >= 2)
            {
                changeNum = int.Parse(strArray[1]);
            }
            Singleton<GamePlayManager>.Instance.CurAtkLevel = changeNum;
        }
        else if (content.StartsWith("jumptime"))
        {
            string[] strArray = content.Split(' ');
            ulong time = 0;
            if (strArray.Length >= 2)
            {
                time = ulong.Parse(strArray[1]);
            }
            // CreatAll runs only after ComputeOfflineTime has applied the skipped time.
            Singleton<GamePlayManager>.Instance.ComputeOfflineTime(time);
            Singleton<GamePlayManager>.Instance.CreatAll();
        }
        else if (content.StartsWith("story"))
        {
            string[] strArray = content.Split(' ');
            int storyId = 0;
            if (strArray.Length >= 2)
            {
                storyId = int.Parse(strArray[1]);
            }
            Singleton<TalkManager>.Instance.StartStory(storyId);
        }
        else if (content.StartsWith("addprob"))
        {
            // No argument is read. Anything after addprob is ignored.
            BattleUi.TestProb = 100;
        }
        else if (content.StartsWith("monsterdeath"))
        {
            Singleton<BattleManager>.Instance.AllMonsterDeath();
        }
        else if (content.StartsWith("level"))
        {
            // Matching is by prefix, so any text that starts with "level", such as "levels 3", is
            // handled the same way.
            string[] strArray = content.Split(' ');
            int changeNum = 0;
            if (strArray.Length >= 2)
            {
                changeNum = int.Parse(strArray[1]);
            }
            Singleton<GamePlayManager>.Instance.Level = changeNum;
        }
        else if (content.StartsWith("addchar"))
        {
            string[] strArray = content.Split(' ');
            int changeNum = 0;
            if (strArray.Length >= 2)
            {
                changeNum = int.Parse(strArray[1]);
            }
            Singleton<GamePlayManager>.Instance.Product(true, changeNum);
        }
        else if (content.StartsWith("compo"))
        {
            string[] strArray = content.Split(' ');
            ulong changeNum = 0;
            if (strArray.Length >= 2)
            {
                changeNum = ulong.Parse(strArray[1]);
            }
            // The message is posted once per unit of the count, so "compo 3" sends
            // EveryDayHaveCompo three times. A large count runs all of those sends within this one
            // call.
            for (ulong i = 0; i < changeNum; i++)
            {
                GameMessage.ReviceMsg(CondEnum.EveryDayHaveCompo);
            }
        }
        else if (content.StartsWith("showad"))
        {
            string[] strArray = content.Split(' ');
            ulong changeNum = 0;
            if (strArray.Length >= 2)
            {
                changeNum = ulong.Parse(strArray[1]);
            }
            for (ulong i = 0; i < changeNum; i++)
            {
                GameMessage.ReviceMsg(CondEnum.GetADCount);
            }
        }
        else if (content.StartsWith("elf"))
        {
            string[] strArray = content.Split(' ');
            int message = 0;
            if (strArray.Length >= 2)
            {
                message = int.Parse(strArray[1]);
            }
            // elf selects one of seven actions by number. Any other value, including the default
            // 0, matches no branch, yet CommandLine still returns true.
            if (message == 1)
                BattleManager.Instance.AllMonsterDeath();
            else if (message == 2)
                BattleManager.Instance.RangeMonsterDeath(UiManager.Instance.UIPointToWorld(Input.mousePosition));
            else if (message == 3)
            {
                BattleManager.Instance.Frost();
                EffectManager.Instance.CreateEffect(5, Vector3.zero);
            }
            else if (message == 4)
            {
                BattleManager.Instance.IsAtkUp = true;
                BattleManager.Instance.m_AtkUpTime = 0;
            }
            else if (message == 5)
            {
                BattleManager.Instance.IsSpeedUp = true;
                BattleManager.Instance.m_SpeedUpTime = 0;
            }
            else if (message == 6)
            {
                // Random.Range with int arguments excludes the upper bound, so the amount is 30 to
                // 199. The hint shows it through word 9's format string.
                ulong addMojing = (ulong)Random.Range(30, 200);
                Singleton<BattleManager>.Instance.Mojing += addMojing;
                GameGlobalManager.OpenHint(string.Format(Singleton<LanguageManager>.Instance.GetWordById(9), addMojing));
            }
            else if (message == 7)
            {
                BattleManager.Instance.AwardElfGold();
            }
        }
        else
        {
            // 未处理
            return false;
        }

        // Every matched command ends here with true, including an elf number that selected
        // nothing.
        return true;
    }
}

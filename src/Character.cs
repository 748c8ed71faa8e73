/*
 * Holds one character's config row, level, attack and durability, and turns the level into stat
 * values and special-trait effects. Init and Up both derive CurAttack and Durability from the
 * level with the same formulas. The trait getters apply only from level 100. Each checks for its
 * own SpecialId, parses the semicolon-separated StartParam and UpParam lists and scales them by
 * level. Some getters return a value directly and others roll a random percentage first.
 * GetSpecialDes builds the matching localized description with those values filled in.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class Character
{
    /// <summary>
    ///     数据
    /// </summary>
    public CharacterBase Data { get; set; }

    public ulong CurAttack { get; set; }

    public int Durability { get; set; }


    /// <summary>
    /// The level is stored as an ObscuredInt from the anti-cheat library. It converts to int in the
    /// arithmetic below and starts at 1.
    /// </summary>
    public ObscuredInt m_CurLevel = 1;

    public bool LockAutoCom { get; set; }
    
    public bool IsNoBattle { get; set; }
    
    public bool IsSkin { get; set; }

    public void Init(CharacterBase data, int level = 1,bool lockAutoCom = false)
    {
        Data = data;
        m_CurLevel = level;
        // Attack grows linearly with level: Attack 10 and AttackGoUp 3 at level 5 give 10 + 5*3 =
        // 25.
        CurAttack = Data.Attack + (ulong)m_CurLevel * (ulong)Data.AttackGoUp;
        // Integer division adds one durability per 20 full levels, so level 45 adds 2 and level 19
        // adds 0.
        Durability = Data.Durability + m_CurLevel / 20;
        LockAutoCom = lockAutoCom;
    }

    public string GetSpecialDes()
    {
        string des = Singleton<LanguageManager>.Instance.GetWordById(334) + Environment.NewLine;
        // Below level 100 the description ends with word 335 and carries no trait values.
        if (m_CurLevel < 100)
        {
            des += Singleton<LanguageManager>.Instance.GetWordById(335);
            return des;
        }

        // Picks the description template by SpecialId. An id outside 1 to 8 leaves only the
        // heading line from word 334.
        if(Data.SpecialId == 1)
        {
            des += Singleton<LanguageManager>.Instance.GetWordById(336);
        }else if (Data.SpecialId == 2)
        {
            des += Singleton<LanguageManager>.Instance.GetWordById(337);
        } else if (Data.SpecialId == 3)
        {
            des += Singleton<LanguageManager>.Instance.GetWordById(338);
        } else if (Data.SpecialId == 4)
        {
            des += Singleton<LanguageManager>.Instance.GetWordById(339);
        }else if(Data.SpecialId == 5)
        {
            des += Singleton<LanguageManager>.Instance.GetWordById(340);
        }else if(Data.SpecialId == 6)
        {
            des += Singleton<LanguageManager>.Instance.GetWordById(341);
        } else if (Data.SpecialId == 7)
        {
            des += Singleton<LanguageManager>.Instance.GetWordById(342);
        } else if (Data.SpecialId == 8)
        {
            des += Singleton<LanguageManager>.Instance.GetWordById(343);
        }

        // StartParam and UpParam are parallel lists. A length mismatch is only logged, and the
        // loop follows StartParam's length.
        float[] param0 = AnalyzeParam(Data.StartParam);
        float[] param1 = AnalyzeParam(Data.UpParam);
        if (param0.Length != param1.Length)
        {
            Debug.LogError("特性配置错误！");
        }

        var values = new List<string>();
        for (int i = 0; i < param0.Length; i++)
        {
            // Integer division makes traits grow in steps of 100 levels. Levels 100 to 199 use the
            // start value, and level 250 uses start + 1*up.
            values.Add((param0[i] + (m_CurLevel / 100 - 1) * param1[i]).ToString());
        }

        try
        {
            // The values fill the template's {0}, {1} placeholders. If Format throws, the
            // unformatted template plus word 335 is returned.
            return string.Format(des, values.ToArray());
        }
        catch
        {
            des += Singleton<LanguageManager>.Instance.GetWordById(335);
            return des;
        }
    }

    private float[] AnalyzeParam(string str)
    {
        if (string.IsNullOrEmpty(str)) return null;
        // The parameter is a semicolon list, so "5;2.5" gives [5, 2.5]. float.Parse throws on an
        // entry that is not a number.
        string[] strs = str.Split(';');
        float[] values = new float[strs.Length];
        for (int i = 0; i < strs.Length; i++)
        {
            values[i] = float.Parse(strs[i]);
        }
        return values;
    }
    
    /// <summary>
    /// Returns 0 below level 100 or for any SpecialId other than 1. The other trait getters use the
    /// same gate with their own id.
    /// </summary>
    public float GetSpecialSpeed()
    {
        if (m_CurLevel < 100) return 0;

        if (Data.SpecialId == 1)
        {
            float[] param0 = AnalyzeParam(Data.StartParam);
            float[] param1 = AnalyzeParam(Data.UpParam);
            if (param0.Length != param1.Length)
            {
                Debug.LogError("特性配置错误！");
            }

            var values = new List<float>();
            for (int i = 0; i < param0.Length; i++)
            {
                values.Add((param0[i] + (m_CurLevel / 100 - 1) * param1[i]));
            }
            
            // Only the first value is used, read as a percent, so 20 becomes 0.2.
            return values[0]/100f;
        }
        
        return 0;
    }

    public float GetCritHurm()
    {
        if (m_CurLevel < 100) return 0;

        if (Data.SpecialId == 2)
        {
            float[] param0 = AnalyzeParam(Data.StartParam);
            float[] param1 = AnalyzeParam(Data.UpParam);
            if (param0.Length != param1.Length)
            {
                Debug.LogError("特性配置错误！");
            }

            var values = new List<float>();
            for (int i = 0; i < param0.Length; i++)
            {
                values.Add((param0[i] + (m_CurLevel / 100 - 1) * param1[i]));
            }
            
            return values[0] / 100f;
        }
        return 0;
    }

    public float GetCritProb()
    {
        if (m_CurLevel < 100) return 0;

        if (Data.SpecialId == 3)
        {
            float[] param0 = AnalyzeParam(Data.StartParam);
            float[] param1 = AnalyzeParam(Data.UpParam);
            if (param0.Length != param1.Length)
            {
                Debug.LogError("特性配置错误！");
            }

            var values = new List<float>();
            for (int i = 0; i < param0.Length; i++)
            {
                values.Add((param0[i] + (m_CurLevel / 100 - 1) * param1[i]));
            }
            
            return values[0] / 100f;
        }
        
        return 0;
    }

    public bool GetNoDurProb()
    {
        if (m_CurLevel < 100) return false;
        
        if (Data.SpecialId == 7)
        {
            float[] param0 = AnalyzeParam(Data.StartParam);
            float[] param1 = AnalyzeParam(Data.UpParam);
            if (param0.Length != param1.Length)
            {
                Debug.LogError("特性配置错误！");
            }

            var values = new List<float>();
            for (int i = 0; i < param0.Length; i++)
            {
                values.Add((param0[i] + (m_CurLevel / 100 - 1) * param1[i]));
            }

            // Random.Range with int bounds returns 0 to 99. A first value of 30 therefore succeeds
            // on 30 of the 100 outcomes.
            if (UnityEngine.Random.Range(0, 100) < values[0])
            {
                return true;
            }

            return false;
        }

        return false;
    }

    public bool GetResurgenceProb()
    {
        if (m_CurLevel < 100) return false;
        
        if (Data.SpecialId == 8)
        {
            float[] param0 = AnalyzeParam(Data.StartParam);
            float[] param1 = AnalyzeParam(Data.UpParam);
            if (param0.Length != param1.Length)
            {
                Debug.LogError("特性配置错误！");
            }

            var values = new List<float>();
            for (int i = 0; i < param0.Length; i++)
            {
                values.Add((param0[i] + (m_CurLevel / 100 - 1) * param1[i]));
            }

            if (UnityEngine.Random.Range(0, 100) < values[0])
            {
                return true;
            }

            return false;
        }

        return false;
    }

    /// <summary>
    /// 额外萌币概率
    /// </summary>
    /// <returns></returns>
    public float AddHurmProb()
    {
        if (m_CurLevel < 100) return 0;

        if (Data.SpecialId == 4)
        {
            float[] param0 = AnalyzeParam(Data.StartParam);
            float[] param1 = AnalyzeParam(Data.UpParam);
            if (param0.Length != param1.Length)
            {
                Debug.LogError("特性配置错误！");
            }

            var values = new List<float>();
            for (int i = 0; i < param0.Length; i++)
            {
                values.Add((param0[i] + (m_CurLevel / 100 - 1) * param1[i]));
            }

            if (UnityEngine.Random.Range(0, 100) < values[0])
            {
                // The first value is the chance and the second is the bonus percent. Values [25,
                // 50] return 0.5 on a successful 25% roll, and 0 otherwise.
                return values[1] / 100f;
            }

            return 0;
        }
        
        return 0;
    }
    
    /// <summary>
    /// 死亡之剑的攻击
    /// </summary>
    public float GetDeathAtk()
    {
        if (m_CurLevel < 100) return 0;

        if (Data.SpecialId == 5)
        {
            float[] param0 = AnalyzeParam(Data.StartParam);
            float[] param1 = AnalyzeParam(Data.UpParam);
            if (param0.Length != param1.Length)
            {
                Debug.LogError("特性配置错误！");
            }

            var values = new List<float>();
            for (int i = 0; i < param0.Length; i++)
            {
                values.Add((param0[i] + (m_CurLevel / 100 - 1) * param1[i]));
            }

            if (UnityEngine.Random.Range(0, 100) < values[0])
            {
                return values[1] / 100f;
            }

            return 0;
        }
        
        return 0;
    }

    /// <summary>
    /// 死亡之剑的萌晶
    /// </summary>
    /// <returns></returns>
    public float GetDeathMojing()
    {
        if (m_CurLevel < 100) return 0;

        if (Data.SpecialId == 6)
        {
            float[] param0 = AnalyzeParam(Data.StartParam);
            float[] param1 = AnalyzeParam(Data.UpParam);
            if (param0.Length != param1.Length)
            {
                Debug.LogError("特性配置错误！");
            }

            var values = new List<float>();
            for (int i = 0; i < param0.Length; i++)
            {
                values.Add((param0[i] + (m_CurLevel / 100 - 1) * param1[i]));
            }

            if (UnityEngine.Random.Range(0, 100) < values[0])
            {
                // Unlike GetDeathAtk, the second value is returned as it is, not divided by 100.
                return values[1];
            }

            return 0;
        }
        
        return 0;
    }

    /// <summary>
    /// 萌王升级
    /// </summary>
    public void Up()
    {
        // UpCount caps the level. At the cap a hint is shown and nothing changes.
        if (m_CurLevel >= Data.UpCount)
        {
            GameGlobalManager.OpenHint(Singleton<LanguageManager>.Instance.GetWordById(2));
            return;
        }

        // The cost uses the level before the increment, so UpGold 100 at level 5 costs 500 to
        // reach level 6.
        var needCoin = (ulong)Data.UpGold * (ulong)m_CurLevel;

        if (needCoin > GamePlayManager.Instance.Gold)
        {
            //需要G币数
            GameGlobalManager.OpenHint(Singleton<LanguageManager>.Instance.GetWordById(3));
            return;
        }

        //升级
        m_CurLevel++;

        // Gold is deducted only after both checks pass. The stats are then recomputed for the new
        // level with the same formulas as Init.
        GamePlayManager.Instance.ReduceGold(needCoin);

        CurAttack = Data.Attack + (ulong)m_CurLevel * (ulong)Data.AttackGoUp;
        Durability = Data.Durability + m_CurLevel / 20;

        // Announces the new level. Achievements listening to MowangLevelHandler take it as their
        // progress.
        if (GameMessage.MowangLevelHandler != null) GameMessage.MowangLevelHandler(m_CurLevel);
    }
}

/*
 * Holds the monsters on the field and the frost, attack-up and speed-up flags with their timers.
 * CreatMonster builds monsters for GamePlayManager.Level from the level config. Every kill path
 * goes through MonsterDeath, which removes the monster, pays its gold, counts the kill and raises
 * KillEnemyHandler. Mojing only forwards to GamePlayManager, so both managers share one value.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 战斗: 场上的怪物与战斗增益
/// </summary>
public class BattleManager : Singleton<BattleManager>
{
    /// <summary>
    /// 场上的怪物
    /// </summary>
    public List<Monster> AllMonsterList = new List<Monster>();

    /// <summary>
    /// 冰冻
    /// </summary>
    public bool IsFrost { get; set; }

    public float m_FrostTime;

    /// <summary>
    /// 攻击提升
    /// </summary>
    public bool IsAtkUp { get; set; }

    public float m_AtkUpTime;

    /// <summary>
    /// 速度提升
    /// </summary>
    public bool IsSpeedUp { get; set; }

    public float m_SpeedUpTime;

    /// <summary>
    /// 萌晶
    /// </summary>
    public ulong Mojing
    {
        get
        {
            return GamePlayManager.Instance.Mojing;
        }
        set
        {
            GamePlayManager.Instance.Mojing = value;
        }
    }

    /// <summary>
    /// 按当前关卡生成怪物, 第i个在(i, 0, 0)
    /// </summary>
    public void CreatMonster()
    {
        AllMonsterList.Clear();
        MonsterData monsterData = ConfigManager.Instance.FindData<MonsterData>();
        // Only the first LevelContent whose Level equals the current level is used, and the return
        // leaves both loops after it; if none matches, the field stays empty.
        foreach (LevelBase levelBase in ConfigManager.Instance.FindData<LevelData>().LevelList)
        {
            foreach (LevelContent content in levelBase.LevelContentList)
            {
                if (content.Level != GamePlayManager.Instance.Level)
                {
                    continue;
                }
                for (int i = 0; i < content.MonsterList.Count; i++)
                {
                    MonsterBase data = monsterData.FindMonster(content.MonsterList[i]);
                    Monster monster = new GameObject(data.OutLook).AddComponent<Monster>();
                    monster.Data = data;
                    // Monsters line up on the x axis one unit apart: the third entry sits at (2,
                    // 0, 0).
                    monster.transform.position = new Vector3(i, 0, 0);
                    AllMonsterList.Add(monster);
                }
                return;
            }
        }
    }

    public void AllMonsterDeath()
    {
        // Iterates a copy because MonsterDeath removes from AllMonsterList, and changing a list
        // while enumerating it throws.
        foreach (Monster monster in AllMonsterList.ToArray())
        {
            MonsterDeath(monster);
        }
    }

    /// <summary>
    /// 消灭pos周围1.5范围内的怪物
    /// </summary>
    public void RangeMonsterDeath(Vector3 pos)
    {
        foreach (Monster monster in AllMonsterList.ToArray())
        {
            Vector3 offset = monster.transform.position - pos;
            // Distance uses x and y only and compares squares to skip the root: an offset of (1,
            // 1) gives 2 ≤ 2.25 and dies, while (1.5, 0.5) gives 2.5 and survives.
            if (offset.x * offset.x + offset.y * offset.y <= 1.5f * 1.5f)
            {
                MonsterDeath(monster);
            }
        }
    }

    public void Frost()
    {
        IsFrost = true;
        m_FrostTime = 0;
    }

    /// <summary>
    /// 获得场上所有怪物的萌币
    /// </summary>
    public void AwardElfGold()
    {
        // Pays the gold of every monster without removing any or counting kills, unlike
        // MonsterDeath.
        ulong gold = 0;
        foreach (Monster monster in AllMonsterList)
        {
            gold += monster.Data.Gold;
        }
        GamePlayManager.Instance.AddGold(gold);
    }

    private void MonsterDeath(Monster monster)
    {
        AllMonsterList.Remove(monster);
        GamePlayManager.Instance.AddGold(monster.Data.Gold);
        GamePlayManager.Instance.AddKillMonsterCount(monster.Data.Id);
        if (GameMessage.KillEnemyHandler != null) GameMessage.KillEnemyHandler();
    }
}

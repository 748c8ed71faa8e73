/*
 * Tracks one achievement's progress against its configured target and pays out its reward. Init
 * stores the config row and the starting progress. It then subscribes one GameMessage handler
 * chosen by Cond. Each handler raises CurPlan and calls ComputeFinish, which fires
 * GamePlayManager's ArchieveFinishAction whenever IsFinish holds. GetAward either unlocks
 * Data.Award once as a skin or turns whole multiples of the target into Mojing, then saves global
 * state.
 */
using System;
using UnityEngine;

public class Archieve
{
    /// <summary>
    ///     数据
    /// </summary>
    public ArchieveBase Data { get; set; }

    /// <summary>
    ///     当前进度
    /// </summary>
    public decimal CurPlan { get; set; }

    public void Init(ArchieveBase archieveBase, decimal curPlan = 0)
    {
        Data = archieveBase;
        CurPlan = curPlan;
        // For the row with Id 19, progress is raised to at least the global CompositeCount. A
        // lower saved value is replaced and a higher one is kept.
        if (Data.Id == 19)
        {
            if (CurPlan < GamePlayManager.Instance.CompositeCount)
            {
                CurPlan = GamePlayManager.Instance.CompositeCount;
            }
        }

        //合成
        if (archieveBase.Cond == 1)
        {
            // Only one Cond branch can match, so each instance listens to a single event. A Cond
            // outside 1 to 8 subscribes nothing, and progress then changes only through Init.
            GameMessage.CompositeHandler += TriggerComposite;
        }
        //敌人被消灭
        else if (archieveBase.Cond == 2)
        {
            GameMessage.KillEnemyHandler += TriggerKillEnemy;
        }
        //发射
        else if (archieveBase.Cond == 3)
        {
            GameMessage.LaunchHandler += TriggerLaunch;
        }
        //在线时长
        else if (archieveBase.Cond == 4)
        {
            GameMessage.OnlineTimeHandler += TriggerOnlineTime;
        }
        //看广告
        else if (archieveBase.Cond == 5)
        {
            GameMessage.ShowAdHandler += TriggerShowAd;
        }
        //消耗萌晶
        else if (archieveBase.Cond == 6)
        {
            GameMessage.ConsumeMojingHandler += TriggerConsumeMojing;
        }
        //萌王
        else if (archieveBase.Cond == 7)
        {
            GameMessage.MowangLevelHandler += TriggerMowangLevel;
        }
        //获得萌币
        else if (archieveBase.Cond == 8)
        {
            GameMessage.AwardGoldHandler += TriggerAwardGold;
        }
    }


    /// <summary>
    ///     该信息是否完成
    /// </summary>
    public bool IsFinish()
    {
        return CurPlan >= Data.Value;
    }

    public bool IsGetAward()
    {
        // For one-time rows Award is the value added to the skin unlock list, so the reward counts
        // as taken once that value is in the list.
        return GamePlayManager.Instance.AllUnLockSkin.Contains(Data.Award);
    }

    public void GetAward()
    {
        if (Data.Once)
        {
            // The Contains check keeps the unlock list free of duplicates if the award is claimed
            // again.
            if (!GamePlayManager.Instance.AllUnLockSkin.Contains(Data.Award))
                GamePlayManager.Instance.AllUnLockSkin.Add(Data.Award);
        }
        else
        {
            // Repeatable rows pay Award Mojing per full multiple of Value and keep the remainder.
            // With Award 5, Value 10 and CurPlan 23, 23/10 = 2.3 is cast to 2, so 10 Mojing are
            // paid and CurPlan becomes 3.
            var award = (ulong)Data.Award * (ulong)(CurPlan / Data.Value);
            GamePlayManager.Instance.AddMojing(award);
            CurPlan = CurPlan % Data.Value;
        }
        // Runs on both branches, so the unlocked skin or the reduced progress is persisted.
        ArchiveManager.Instance.SaveGlobal();
    }


    /// <summary>
    ///     消耗萌晶
    /// </summary>
    private void TriggerConsumeMojing(decimal mojing)
    {
        // Once rows stop counting at the target, and the clamp below stops a large amount from
        // overshooting it. Value 100, CurPlan 90 and mojing 30 leave CurPlan at 100.
        if (Data.Once && CurPlan >= Data.Value) return;
        
        CurPlan += mojing;
        if (Data.Once && CurPlan > Data.Value)
            CurPlan = Data.Value;

        ComputeFinish();
    }


    /// <summary>
    ///     萌王等级
    /// </summary>
    private void TriggerMowangLevel(int level)
    {
        if (Data.Once && CurPlan >= Data.Value) return;

        // The level is assigned, not added, so progress always mirrors the latest level reported.
        CurPlan = level;

        ComputeFinish();
    }

    /// <summary>
    ///     获得萌币
    /// </summary>
    private void TriggerAwardGold(decimal gold)
    {
        if (Data.Once && CurPlan >= Data.Value) return;

        CurPlan += gold;
        if (Data.Once && CurPlan > Data.Value)
            CurPlan = Data.Value;

        ComputeFinish();
    }

    /// <summary>
    /// 合成
    /// </summary>
    private void TriggerComposite()
    {
        if (Data.Once && CurPlan >= Data.Value) return;

        // Each event counts as one step toward Value, and once rows stop adding after reaching it.
        CurPlan += 1;


        ComputeFinish();
    }

    /// <summary>
    /// 击杀
    /// </summary>
    private void TriggerKillEnemy()
    {
        if (Data.Once && CurPlan >= Data.Value) return;

        CurPlan += 1;


        ComputeFinish();
    }

    /// <summary>
    /// 发射
    /// </summary>
    private void TriggerLaunch()
    {
        if (Data.Once && CurPlan >= Data.Value) return;

        CurPlan += 1;


        ComputeFinish();
    }

    /// <summary>
    /// 看广告
    /// </summary>
    private void TriggerShowAd()
    {
        if (Data.Once && CurPlan >= Data.Value) return;

        CurPlan += 1;

        ComputeFinish();
    }


    /// <summary>
    /// 在线时间
    /// </summary>
    private void TriggerOnlineTime(int time)
    {
        // time is divided by 60 as a float before the conversion to decimal, so a time of 90 adds
        // 1.5.
        CurPlan += (decimal)(time / 60f);


        ComputeFinish();
    }

    /// <summary>
    /// Fires the shared finish callback on every progress update while the goal is met, not only
    /// the first time. A null callback is skipped.
    /// </summary>
    private void ComputeFinish()
    {
        //判断是否完成 如果完成做个标记
        if (IsFinish() && GamePlayManager.Instance.ArchieveFinishAction != null) GamePlayManager.Instance.ArchieveFinishAction();
    }
}

/*
 * Static delegate fields act as global events: other code assigns handlers and game code invokes
 * them. ReviceMsg maps achievement conditions onto two of these events.
 */
using System;

/// <summary>
/// 游戏消息: 成就等监听的事件
/// </summary>
public static class GameMessage
{
    public static Action CompositeHandler;

    public static Action KillEnemyHandler;

    public static Action LaunchHandler;

    public static Action ShowAdHandler;

    public static Action<int> OnlineTimeHandler;

    public static Action<int> MowangLevelHandler;

    public static Action<decimal> ConsumeMojingHandler;

    public static Action<decimal> AwardGoldHandler;

    /// <summary>
    /// 按条件发出对应消息
    /// </summary>
    public static void ReviceMsg(CondEnum cond)
    {
        // Each handler is checked for null because an event with no subscribers has none;
        // conditions other than these two raise nothing.
        if (cond == CondEnum.EveryDayHaveCompo)
        {
            if (CompositeHandler != null) CompositeHandler();
        }
        else if (cond == CondEnum.GetADCount)
        {
            if (ShowAdHandler != null) ShowAdHandler();
        }
    }
}

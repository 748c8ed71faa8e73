/// <summary>
/// 战斗界面
/// </summary>
public class BattleUi
{
    /// <summary>
    /// 测试概率
    /// </summary>
    public static int TestProb;
}

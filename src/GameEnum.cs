/// <summary>
/// 文字提取类型
/// </summary>
public enum ExtractLangueEnum
{
    None,
    Crc,
}

/// <summary>
/// 成就条件消息
/// </summary>
public enum CondEnum
{
    EveryDayHaveCompo,
    GetADCount,
}

/// <summary>
/// 成本类型
/// </summary>
public enum CostEnum
{
    None,
}

/// <summary>
/// 引导类型
/// </summary>
public enum GuideEnum
{
    None,
}

/// <summary>
/// 引导触发类型
/// </summary>
public enum GuideTriEnum
{
    None,
}

/// <summary>
/// 手样式
/// </summary>
public enum HandEnum
{
    None,
}

/// <summary>
/// 怪物类型
/// </summary>
public enum MonsterEnum
{
    None,
}

/// <summary>
/// 任务类型
/// </summary>
public enum TaskType
{
    None,
}

using UnityEngine;

/// <summary>
/// 场上的怪物
/// </summary>
public class Monster : MonoBehaviour
{
    /// <summary>
    /// 数据
    /// </summary>
    public MonsterBase Data { get; set; }
}

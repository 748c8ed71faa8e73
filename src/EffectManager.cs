/*
 * Creates an empty GameObject named after the effect's OutLook at a given position, looking the id
 * up in EffectData.
 */
using UnityEngine;

/// <summary>
/// 特效管理
/// </summary>
public class EffectManager : Singleton<EffectManager>
{
    /// <summary>
    /// 在pos创建特效
    /// </summary>
    public GameObject CreateEffect(int id, Vector3 pos)
    {
        EffectProperty property = ConfigManager.Instance.FindData<EffectData>().FindEffectPropByID(id);
        if (property == null)
        {
            Debug.LogError(string.Format("特效不存在: {0}", id));
            // An unknown id is logged and gives null, so callers must check the result.
            return null;
        }
        GameObject effect = new GameObject(property.OutLook);
        effect.transform.position = pos;
        return effect;
    }
}

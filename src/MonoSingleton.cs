/*
 * Component singleton: each Awake overwrites the static instance, so the last object to awake
 * wins, and Instance is null before any Awake.
 */
using UnityEngine;

/// <summary>
/// 组件单例, 在Awake中设置
/// </summary>
public class MonoSingleton<T> : MonoBehaviour where T : MonoSingleton<T>
{
    private static T m_Instance;

    public static T Instance
    {
        get
        {
            return m_Instance;
        }
    }

    protected virtual void Awake()
    {
        m_Instance = (T)this;
    }
}

/// <summary>
/// 普通单例, 第一次使用时创建
/// </summary>
public class Singleton<T> where T : new()
{
    private static T m_Instance;

    public static T Instance
    {
        get
        {
            // Created on first access, without locking; every later call returns the same object.
            if (m_Instance == null)
            {
                m_Instance = new T();
            }
            return m_Instance;
        }
    }
}

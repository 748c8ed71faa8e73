/// <summary>
/// 配置表基类
/// </summary>
public class ExcelBase
{
    /// <summary>
    /// 编辑器生成默认数据
    /// </summary>
    public virtual void Construction()
    {
    }

    /// <summary>
    /// 加载后建立索引
    /// </summary>
    public virtual void Init()
    {
    }
}

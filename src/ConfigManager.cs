/*
 * Loads XML config tables through XmlSerializer and caches one instance per table type. FindData
 * loads Data/<TypeName>.xml beside the executable on first request and returns the cached object
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

/// <summary>
/// 配置表管理: 读取XML配置表并保存
/// </summary>
public class ConfigManager : Singleton<ConfigManager>
{
    private Dictionary<Type, ExcelBase> m_AllExcelData = new Dictionary<Type, ExcelBase>();

    /// <summary>
    /// 读取配置表, 初始化后保存
    /// </summary>
    public T LoadData<T>(string path) where T : ExcelBase
    {
        T data;
        using (FileStream stream = File.OpenRead(path))
        {
            data = (T)new XmlSerializer(typeof(T)).Deserialize(stream);
        }
        // Init runs before caching, so callers get tables that are already indexed.
        data.Init();
        // The indexer overwrites, so loading the same type again replaces the cached table.
        m_AllExcelData[typeof(T)] = data;
        return data;
    }

    /// <summary>
    /// 查找配置表, 第一次从程序目录的Data文件夹读取
    /// </summary>
    public T FindData<T>() where T : ExcelBase
    {
        ExcelBase data = null;
        if (!m_AllExcelData.TryGetValue(typeof(T), out data))
        {
            data = LoadData<T>(Path.Combine(AppContext.BaseDirectory, "Data", typeof(T).Name + ".xml"));
        }
        return (T)data;
    }
}

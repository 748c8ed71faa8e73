/// <summary>
/// 多语言文字
/// </summary>
public class LanguageManager : Singleton<LanguageManager>
{
    /// <summary>
    /// 根据id取文字, 没有时返回空字符串
    /// </summary>
    public string GetWordById(int id)
    {
        TextBase text = ConfigManager.Instance.FindData<TextData>().FindTextBaseById(id);
        if (text == null)
        {
            // Missing text gives an empty string rather than null, so callers can display the
            // result directly.
            return "";
        }
        return text.Content;
    }
}

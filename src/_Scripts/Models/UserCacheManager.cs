using System.IO;
using Newtonsoft.Json.Linq;
using UnityEngine;

/// <summary>
/// 存档: the user file, one JSON object with an entry per model name
/// </summary>
public class UserCacheManager
{
    private const string FileName = "UserFile.json";
    private JObject m_Data = new JObject();

    private string FilePath
    {
        get { return Path.Combine(Application.persistentDataPath, FileName); }
    }

    public void Load()
    {
        // With no file, each model gets a new T. Text that is not a JSON object throws.
        m_Data = File.Exists(FilePath) ? JObject.Parse(File.ReadAllText(FilePath)) : new JObject();
    }

    /// <summary>
    /// 读取一项; a new T where the file has none
    /// </summary>
    public T GetData<T>(string key) where T : new()
    {
        JToken token = m_Data[key];
        // Fields that T itself does not set stay null, as RiskerModel handles.
        return token != null ? token.ToObject<T>() : new T();
    }

    public void SetData(string key, object data)
    {
        // FromObject takes a snapshot. Later changes to the object are not kept until the next
        // SetData.
        m_Data[key] = JToken.FromObject(data);
    }

    public void Save()
    {
        Directory.CreateDirectory(Application.persistentDataPath);
        File.WriteAllText(FilePath, m_Data.ToString());
    }

    /// <summary>
    /// 存档文件内容
    /// </summary>
    public string GetFileBytes()
    {
        // This gives an empty string when there is no file.
        return File.Exists(FilePath) ? File.ReadAllText(FilePath) : "";
    }
}

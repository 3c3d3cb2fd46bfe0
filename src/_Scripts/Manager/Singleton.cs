/// <summary>
/// 单例: one instance of a plain class, made when first asked for
/// </summary>
public class Singleton<T> where T : new()
{
    private static T s_Instance;

    public static T Instance
    {
        get
        {
            // The instance is made on the first read and kept for the app's life. Nothing here
            // resets it.
            if (s_Instance == null)
            {
                s_Instance = new T();
            }
            return s_Instance;
        }
    }
}

/*
 * Clones by serializing to JSON and back; ignored fields aren't copied.
 */
using Newtonsoft.Json;

public class BaseVo
{
    public T Clone<T>()
    {
        return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(this));
    }
}

/*
 * Adds FromTown, Hotel and ShoppingCount to resident data, inheriting its JSON-ignored Logs.
 */
using Newtonsoft.Json;

public class VisitorVo : ResidentVo
{
    public int FromTown;
    public long Hotel;
    // 能够消费的资源
    public int ShoppingCount;
}

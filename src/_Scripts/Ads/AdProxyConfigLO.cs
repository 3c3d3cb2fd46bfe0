using System.Collections.Generic;

namespace Player
{
    /// <summary>
    /// 广告代理配置: the ad proxy class (Parser) per platform, its ad unit (Stage) and user id (ProxyId)
    /// </summary>
    public class AdProxyConfigLO
    {
        public static Dictionary<int, AdProxyConfigLO> Dictionary = new Dictionary<int, AdProxyConfigLO>();

        public AppPlatformType PlatformType;
        public string Parser;
        public int Priority;
        public string Stage;
        public string ProxyId;
    }
}

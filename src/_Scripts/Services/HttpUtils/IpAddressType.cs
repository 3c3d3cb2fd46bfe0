/// <summary>
/// IP address family keys. IPv4 is zero and therefore the default.
/// </summary>
public enum IpAddressType {
    IPv4,
    IPv6
}

/*
 * Holds internal socket-proxy codes and the public proxy choice. ATYP's values 1, 3 and 4 match
 * the SOCKS5 address-type codes, and ProxyType puts None at 0 ahead of the same proxy kinds that
 * FtpProxyType lists.
 */
namespace BytesRoad.Net.Sockets
{
    using System.Runtime.InteropServices;

    internal enum ATYP
    {
        IPv4 = 1,
        DomName = 3,
        IPv6 = 4
    }

    internal enum AuthMethod
    {
        None,
        UsernamePassword,
        NoAcceptable
    }

    internal enum OpState
    {
        Working,
        Timedout,
        Finished
    }

    [ComVisible(true)]
    public enum ProxyType
    {
        None,
        Socks4,
        Socks4a,
        Socks5,
        HttpConnect
    }
}

/*
 * Declares the public FTP options (data type, item kind, proxy type) and a resolver contract that
 * turns a raw string into an FtpItem. It also holds internal states for single response lines and
 * for whole responses.
 */
namespace BytesRoad.Net.Ftp
{
    using BytesRoad.Net.Ftp.Advanced;
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    public interface IFtpItemResolver
    {
        FtpItem Resolve(string rawString);
    }

    [ComVisible(true)]
    public enum FtpDataType
    {
        Ascii,
        Binary
    }

    [ComVisible(true)]
    public enum FtpItemType
    {
        /// <summary>
        /// Unresolved is the first member and so 0, which means a default-initialised FtpItemType
        /// reads as Unresolved.
        /// </summary>
        Unresolved,
        Directory,
        Link,
        File
    }

    [ComVisible(true)]
    public enum FtpProxyType
    {
        Socks4,
        Socks4a,
        Socks5,
        HttpConnect
    }

    internal enum FtpResponseLineState
    {
        NotCompleted,
        Completed,
        Invalid
    }

    internal enum FtpResponseLineType
    {
        Unspecified,
        First,
        Intermediate,
        Single
    }

    internal enum FtpResponseState
    {
        NotCompleted,
        Intermediate,
        Completed,
        FormatError
    }
}

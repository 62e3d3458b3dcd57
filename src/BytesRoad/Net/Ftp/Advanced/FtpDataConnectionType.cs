/*
 * Declares internal states for the FTP data channel: the kind of chunk, the stream direction, the
 * connection direction, and whether a line is unfinished, complete or invalid.
 */
namespace BytesRoad.Net.Ftp.Advanced
{
    using BytesRoad.Net.Sockets;
    using System.Runtime.CompilerServices;

    internal enum DataChunkType
    {
        Data,
        CR,
        LF
    }

    internal enum DTPStreamType
    {
        ForReading,
        ForWriting
    }

    internal enum FtpDataConnectionType
    {
        Inbound,
        Outbound
    }

    internal enum LineInfoState
    {
        NotCompleted,
        Completed,
        Invalid
    }
}

/*
 * Declares DotNetZip's public delegates and option enums for zip entries, encryption, extraction
 * conflicts, Zip64, timestamps and error handling. It also holds internal enums for file-selection
 * comparisons and for zlib stream and deflate state. The delegates let callers open, write and
 * close entry streams by entry name and pick a compression level for each file.
 */
using Ionic.Crc;
using Ionic.Zlib;
using System;

using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace Ionic.Zip
{
    [ComVisible(true)]
    public delegate void CloseDelegate(string entryName, Stream stream);

    /// <summary>
    /// Shares its name with SharpZipLib's CompressionMethod in another namespace, so code that
    /// imports both namespaces must qualify it.
    /// </summary>
    [ComVisible(true)]
    public enum CompressionMethod
    {
        None = 0,
        Deflate = 8,
    }

    [ComVisible(true)]
    public enum EncryptionAlgorithm
    {
        None = 0,

        /// <summary>
        /// Takes 1 implicitly, then WinZipAes128 takes 2 and WinZipAes256 takes 3, so Unsupported's
        /// explicit 4 follows them without a clash.
        /// </summary>
        PkzipWeak,

        WinZipAes128,
        WinZipAes256,

        Unsupported = 4
    }

    [ComVisible(true)]
    public enum ExtractExistingFileAction
    {
        Throw,
        OverwriteSilently,
        DoNotOverwrite,
        InvokeExtractProgressEvent,
    }

    [ComVisible(true)]
    public delegate Stream OpenDelegate(string entryName);

    [ComVisible(true)]
    public delegate Ionic.Zlib.CompressionLevel SetCompressionCallback(string localFileName,
                                                                       string fileNameInArchive);

    [ComVisible(true)]
    public delegate void WriteDelegate(string entryName, Stream stream);

    [ComVisible(true)]
    public enum Zip64Option
    {
        /// <summary>
        /// Default and Never are both 0, so they compare equal and either name may appear when the
        /// value is printed.
        /// </summary>
        Default = 0,

        Never = 0,
        AsNecessary = 1,
        Always = 2
    }

    [ComVisible(true)]
    public enum ZipEntrySource
    {
        None = 0,
        FileSystem = 1,
        Stream = 2,
        ZipFile = 3,
        WriteDelegate = 4,
        JitStream = 5,
        ZipOutputStream = 6
    }

    /// <summary>
    /// Each member has its own bit, so kinds combine; for example, DOS | Unix is 5.
    /// </summary>
    [Flags]
    [ComVisible(true)]
    public enum ZipEntryTimestamp
    {
        None = 0,
        DOS = 1,
        Windows = 2,
        Unix = 4,
        InfoZip1 = 8
    }

    [ComVisible(true)]
    public enum ZipErrorAction
    {
        Throw,
        Skip,
        Retry,
        InvokeErrorEvent
    }

    internal enum AddOrUpdateAction
    {
        /// <summary>
        /// AddOnly is 0, so AddOrUpdate takes 1.
        /// </summary>
        AddOnly = 0,
        AddOrUpdate
    }

    internal enum CryptoMode
    {
        Encrypt,
        Decrypt
    }
}

namespace Ionic
{
    internal enum ComparisonOperator
    {
        /// <summary>
        /// Each member's Description attribute holds the operator symbol as text, which can be read
        /// through reflection.
        /// </summary>
        [Description(">")]
        GreaterThan,
        [Description(">=")]
        GreaterThanOrEqualTo,
        [Description("<")]
        LesserThan,
        [Description("<=")]
        LesserThanOrEqualTo,
        [Description("=")]
        EqualTo,
        [Description("!=")]
        NotEqualTo
    }
    internal enum LogicalConjunction
    {
        NONE,
        AND,
        OR,
        XOR
    }
    internal enum WhichTime
    {
        atime,
        mtime,
        ctime
    }

}

namespace Ionic.Zlib
{
    [ComVisible(true)]
    public enum CompressionMode
    {
        Compress = 0,
        Decompress = 1,
    }

    [ComVisible(true)]
    public enum CompressionStrategy
    {
        Default = 0,
        Filtered = 1,
        HuffmanOnly = 2,
    }

    internal enum DeflateFlavor
    {
        Store,
        Fast,
        Slow
    }

    [ComVisible(true)]
    public enum FlushType
    {
        None = 0,
        Partial,
        Sync,
        Full,
        Finish
    }

    internal enum ZlibStreamFlavor
    {
        /// <summary>
        /// The values are set explicitly and none is 0, so a default-initialised field matches no
        /// member.
        /// </summary>
        ZLIB = 1950,
        DEFLATE = 1951,
        GZIP = 1952
    }

    internal enum BlockState
    {
        NeedMore = 0,
        BlockDone,
        FinishStarted,
        FinishDone
    }
}

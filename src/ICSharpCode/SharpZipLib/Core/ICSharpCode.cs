/*
 * Declares SharpZipLib's callback delegates and interfaces for directory scanning, name
 * transforms, progress, tar messages and zip testing, plus zip and deflate option enums. Scanning
 * reports files, directories and failures through handlers, while INameTransform and IScanFilter
 * let callers rename and select entries.
 */
namespace ICSharpCode.SharpZipLib.Core
{
    public delegate void CompletedFileHandler(object sender, ScanEventArgs e);

    public delegate void DirectoryFailureHandler(object sender, ScanFailureEventArgs e);

    public interface INameTransform
    {
        string TransformDirectory(string name);
        string TransformFile(string name);
    }
    public interface IScanFilter
    {
        bool IsMatch(string name);
    }

    public delegate void ProcessDirectoryHandler(object sender, DirectoryEventArgs e);

    public delegate void FileFailureHandler(object sender, ScanFailureEventArgs e);

    public delegate void ProcessFileHandler(object sender, ScanEventArgs e);

    public delegate void ProgressHandler(object sender, ProgressEventArgs e);

}
namespace ICSharpCode.SharpZipLib.Tar
{
    public delegate void ProgressMessageHandler(TarArchive archive, TarEntry entry, string message);
}

namespace ICSharpCode.SharpZipLib.Zip
{
    using ICSharpCode.SharpZipLib.Zip.Compression.Streams;
    using System.IO;
    using System.Security.Cryptography;


    /// <summary>
    /// The values match the ZIP format's compression-method codes, so they are not consecutive:
    /// Stored 0, Deflated 8, Deflate64 9, BZip2 12, WinZipAES 99.
    /// </summary>
    public enum CompressionMethod
    {
        Stored = 0,
        Deflated = 8,
        Deflate64 = 9,
        BZip2 = 12,
        WinZipAES = 99
    }
    public enum FileUpdateMode
    {
        Safe,
        Direct
    }
    /// <summary>
    /// The interface has both temporary-stream members and OpenForDirectUpdate. UpdateMode reports
    /// which FileUpdateMode, Safe or Direct, the storage uses.
    /// </summary>
    public interface IArchiveStorage
    {
        Stream ConvertTemporaryToFinal();
        void Dispose();
        Stream GetTemporaryOutput();
        Stream MakeTemporaryCopy(Stream stream);
        Stream OpenForDirectUpdate(Stream stream);
        FileUpdateMode UpdateMode { get; }
    }
    public interface IDynamicDataSource
    {
        Stream GetSource(ZipEntry entry, string name);
    }
    public interface IStaticDataSource
    {
        Stream GetSource();
    }
    internal interface ITaggedDataFactory
    {
        /// <summary>
        /// Builds tagged data from tag and the count bytes of data that start at offset.
        /// </summary>
        ITaggedData Create(short tag, byte[] data, int offset, int count);
    }

    public enum TestOperation
    {
        Initialising,
        EntryHeader,
        EntryData,
        EntryComplete,
        MiscellaneousTests,
        Complete
    }

    public enum TestStrategy
    {
        FindFirstError,
        FindAllErrors
    }

    public enum UseZip64
    {
        /// <summary>
        /// Off is 0, so a default-initialised UseZip64 reads as Off.
        /// </summary>
        Off = 0,
        On = 1,
        Dynamic = 2
    }

    public delegate void ZipTestResultHandler(TestStatus status, string message);
}

namespace ICSharpCode.SharpZipLib.Zip.Compression
{

    public enum DeflateStrategy
    {
        Default,
        Filtered,
        HuffmanOnly
    }
}

/*
 * Names the categories that batch-job language elements can be grouped under, with All as 0 and
 * the rest numbered 1 to 18 in order.
 */
namespace Pelrivex.BatchJob.Language
{
    public enum DesignCatagory
    {
        All = 0,
        General = 1,
        Arithmetic = 2,
        Conversion = 3,
        Dictionary = 4,
        File = 5,
        Ftp = 6,
        Log = 7,
        Logic = 8,
        Mail_Warning = 9,
        Segment = 10,
        Regex = 11,
        System = 12,
        Zip = 13,
        DataStorage = 14,
        Oracle = 15,
        TextFile = 16,
        Function = 17,
        Http = 18
    }
}

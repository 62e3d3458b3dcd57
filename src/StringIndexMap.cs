/*
 * Holds a shared string-to-int dictionary; Entries has no initializer, so it is null until
 * assigned.
 */
using System.Collections.Generic;

internal class StringIndexMap
{
    internal static Dictionary<string, int> Entries;
}

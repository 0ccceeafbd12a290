/*
 * Holds one static string-to-integer dictionary, which stays null until assigned.
 */
using System.Collections.Generic;

internal class LookupTable
{
   internal static Dictionary<string,int> Entries;
}

// Stand-in for the PascalABC.NET runtime's PABCSystem class, which no package registry serves:
// only the members that this program calls, written from those calls.
using System;
using System.Collections.Generic;

namespace PABCSystem
{
public static class PABCSystem
{
    /// <summary>
    /// A set of items whose text lists them, as in [a,b].
    /// </summary>
    public class PABCSet : HashSet<object>
    {
        public override string ToString()
        {
            return "[" + string.Join(",", this) + "]";
        }
    }

    public static void Writeln(string s)
    {
        Console.WriteLine(s);
    }

    /// <summary>
    /// Throws on text that is not an integer.
    /// </summary>
    public static int StrToInt(string s)
    {
        return int.Parse(s);
    }

    public static string IntToStr(int i)
    {
        return i.ToString();
    }

    public static PABCSet CreateSet(params object[] aItems)
    {
        PABCSet LSet = new PABCSet();
        foreach (object LItem in aItems) LSet.Add(LItem);
        return LSet;
    }
}
}

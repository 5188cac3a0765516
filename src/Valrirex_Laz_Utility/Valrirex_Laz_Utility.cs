using System;
using System.IO;

namespace Valrirex_Laz_Utility
{
/// <summary>
/// The program's error helpers: every catch block formats its error here and appends it to the
/// log file beside the program.
/// </summary>
public static class Valrirex_Laz_Utility
{
    /// <summary>
    /// The log file, in the program's folder.
    /// </summary>
    public static string sLogFileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Valrirex_Laz_Utility.log");

    /// <summary>
    /// One text holding the time, the method name, the message and the stack trace.
    /// </summary>
    public static string FormatErrorForLog(string sMessage, string sMethodName, string sStackTrace)
    {
        return string.Format("{0:yyyy-MM-dd HH:mm:ss} {1}: {2}{3}{4}", DateTime.Now, sMethodName, sMessage, Environment.NewLine, sStackTrace);
    }

    /// <summary>
    /// Appends the text, and a line break, to the log file.
    /// </summary>
    public static void LogErrorToFile(string sMessage)
    {
        File.AppendAllText(sLogFileName, sMessage + Environment.NewLine);
    }
}
}

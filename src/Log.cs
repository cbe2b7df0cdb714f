using System;
using System.Diagnostics;

/// <summary>
/// The plain progress log of the radio jobs, written to the trace listeners. Write starts a line
/// that Ok or Fail ends.
/// </summary>
internal static class Log
{
    public static void Write(string message)
    {
        Trace.Write(message);
    }

    public static void Info(string message)
    {
        Trace.WriteLine(message);
    }

    public static void Error(string message)
    {
        Trace.WriteLine(message, "error");
    }

    public static void Ok()
    {
        Trace.WriteLine(" ok");
    }

    public static void Fail()
    {
        Trace.WriteLine(" failed");
    }

    public static void Done()
    {
        Trace.WriteLine("done");
    }

    /// <summary>
    /// Starts the log of a new job with an empty line.
    /// </summary>
    public static void StartJob()
    {
        Trace.WriteLine(string.Empty);
    }

    /// <summary>
    /// Writes the time the job starts.
    /// </summary>
    public static void WriteTime()
    {
        Trace.WriteLine(DateTime.Now.ToString("u"));
    }
}

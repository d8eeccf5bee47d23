/*
 * Writes an error message as one line to the standard error stream.
 */
using System;

namespace Debugger
{
    public static class Logger
    {
        public static void Error(string message)
        {
            Console.Error.WriteLine(message);
        }
    }
}

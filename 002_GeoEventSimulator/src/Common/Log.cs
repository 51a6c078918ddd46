/*
 * Offers logging entry points: Print writes to the console, and TraceException joins a caption and
 * the exception message for Trace.
 */
using System;
namespace GeoEvent.Simulator.Common
{
    class Log
    {
        static internal void Trace(string message)
        {
        }

        static internal void TraceException(string caption, Exception exception)
        {
            Trace(caption + " exception - " + exception.Message);
        }

        static internal void Print(string message)
        {
            Console.WriteLine(message);
        }
    }
    }

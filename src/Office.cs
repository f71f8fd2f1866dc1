/*
 * Holds four process-wide string values in static properties, each null until some code assigns
 * it.
 */
using System;
using System.Windows;

namespace QiToolkit.Classes
{
    public static class Office
    {
        public static string Version { get; set; }
        public static string Source { get; set; }
        public static string Destination { get; set; }
        public static string Argument { get; set; }
    }
}

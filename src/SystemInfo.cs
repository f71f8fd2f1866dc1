/*
 * Holds details of one machine, such as its name, domain, make, model, serial, OS, version, CPU,
 * RAM and GPU, in static properties that any code can read or set; nothing here fills them.
 */
using System;
using System.Management;
using System.Windows.Forms;

namespace QiToolkit.Classes
{
    public static class SystemInfo
    {
        public static string Name { get; set; }
        public static string Domain { get; set; }
        public static string Manufacturer { get; set; }
        public static string Make { get; set; }
        public static string Model { get; set; }
        public static string Serial { get; set; }
        public static string OS { get; set; }
        public static string Version { get; set; }
        public static string CPU { get; set; }
        public static long Ram { get; set; }
        public static string GPU { get; set; }
    }
}

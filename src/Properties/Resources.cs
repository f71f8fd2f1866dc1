/*
 * Exposes embedded files as byte arrays. Each property read opens the manifest resource named
 * "QiToolkit.Properties." plus the file name and copies it into a new array, so every read loads
 * the resource again.
 */
using System.IO;
using System.Reflection;

namespace QiToolkit.Properties
{
    /// <summary>
    /// The files shipped inside the program.
    /// </summary>
    internal static class Resources
    {
        internal static byte[] Create_Restore_Point => Read("Create_Restore_Point.ps1");

        private static byte[] Read(string name)
        {
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("QiToolkit.Properties." + name))
            using (MemoryStream memory = new MemoryStream())
            {
                stream.CopyTo(memory);
                return memory.ToArray();
            }
        }
    }
}

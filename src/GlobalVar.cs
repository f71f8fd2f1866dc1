/*
 * Holds process-wide paths and settings for the toolkit, the update XML and a set of settable
 * update fields. GetXMLFile loads the update XML from the address that TranslateBitly reads from a
 * redirect's Location header. QiBitly resolves its short link the same way on every read.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace QiToolkit.Classes
{
    public class GlobalVar
    {
        /// <summary>
        /// Any exception from the load is logged. XmlDoc is then left as the new, empty document,
        /// not the earlier one, because it is assigned before Load.
        /// </summary>
        public static void GetXMLFile()
        {
            try
            {
                XmlDoc = new XmlDocument();
                XmlDoc.Load(TranslateBitly("https://updates.example/update-xml"));
            }
            catch (Exception ex)
            {
                Serilog.Log.Error(ex, "Reading XML file");
                Serilog.Log.Error(ex, ex.Message);     
            }
        }
        /// <summary>
        /// Sends a HEAD request without following redirects and returns the response's Location
        /// header. It returns null when that header is absent or when the request throws, for
        /// example on an error status or a network failure.
        /// </summary>
        public static string TranslateBitly(string uri)
        {
            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(uri);

                //Get the response header so we can check the location.
                req.Method = "HEAD";
                req.AllowAutoRedirect = false;
                // Sets the protocol for the whole process, not just this request, and takes effect
                // because it comes before GetResponse opens the connection.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                using (WebResponse resp = req.GetResponse())
                {
                    return resp.Headers[HttpResponseHeader.Location];
                }
            }
            catch (Exception ex)
            {
                Serilog.Log.Error(ex, "resolve bitly destination");
                Serilog.Log.Error(ex, ex.Message);
                
                return null;
            }
        }
        public static XmlDocument XmlDoc { get; set; }
        public static Uri UpdateXmlLocation { get { return new Uri("https://updates.example/update-xml"); } }
        /// <summary>
        /// The package base address, resolved through its short link.
        /// </summary>
        public static string QiBitly { get { return TranslateBitly(@"https://short-links.example/packages"); } }
        /// <summary>
        /// Uses the temp folder when the executable's directory path contains the system drive
        /// value, for example C:, and otherwise a cache folder beside the executable. Both results
        /// end in a backslash.
        /// </summary>
        public static string ScriptPath
        {
            get 
            {
                if (Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location).Contains(Environment.GetEnvironmentVariable("SystemDrive")))
                { return Path.GetTempPath() + "QiToolkit\\"; }
                else { return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\QiToolkit_Cache\\"; }
            }
        }
        /// <summary>
        /// Returns an unexpanded %SystemRoot% path. On a 64-bit OS the sysnative alias lets a
        /// 32-bit process reach the 64-bit system32 instead of being redirected.
        /// </summary>
        public static string System32Value
        {
            get
            {
                if (Environment.Is64BitOperatingSystem) { return "%SystemRoot%\\sysnative\\"; }
                else { return "%SystemRoot%\\system32\\"; }
            }
        }
        public static string OSBitVersion
        {
            get
            {
                if (Environment.Is64BitOperatingSystem) { return "x64"; }
                else { return "x86"; }
            }
        }
        public static XmlDocument XmlUpdates { get; set; }
        /// <summary>
        /// Parsed from the executable's product version, so a value not in
        /// major.minor[.build[.revision]] form throws.
        /// </summary>
        public static Version CurrentVersion { 
            get
            {
                Assembly a = Assembly.GetExecutingAssembly();
                FileVersionInfo info = FileVersionInfo.GetVersionInfo(a.Location);
                return new Version(info.ProductVersion);
            } 
        }
        public static Version UpdateVersion { get; set; }
        public static string UpdateUrl { get; set; }
        public static string UpdateArgs { get; set; }
        public static string UpdateDescription { get; set; }
        public static string UpdateMD5 { get; set; }
        public static double TotalBytesToReceive { get; set; }
        public static FileInfo DownloadedFileInfo { get; set; }
    }
}

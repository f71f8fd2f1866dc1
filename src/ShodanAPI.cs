/*
 * Looks up public IP data through the Shodan REST API and shows it on the TechInstaller form.
 * GetMyIP asks Shodan for the caller's public address and writes it into shodanIPTextBox.
 * QueryShodan reads that same box, sends either a host lookup or a free-text search, and writes
 * the returned JSON to the log box. Both calls run synchronously and log any exception through
 * Serilog instead of rethrowing it.
 */
using Newtonsoft.Json.Linq;
using RestSharp;
using Serilog;
using System;
using System.Text.RegularExpressions;
using QiToolkit.Classes;

namespace QiToolkit.Classes
{
    public static class ShodanAPI
    {
        /// <summary>
        /// Base endpoint for both methods; QueryShodan replaces the /tools/myip path with a
        /// /shodan/host/... path, so both calls go to the same host.
        /// </summary>
        public const string url = "https://api.shodan.io/tools/myip";
        public static string Key { get { return "YOUR_SHODAN_API_KEY"; } }
        public static string UrlParameters { get; set; }
        public static string Authorization { get; set; }

        public static void GetMyIP()
        {
            try
            {
                FindControl FormFind = new FindControl();

                var client = new RestClient(url + "?key=" + Key);
                client.Timeout = -1;
                var request = new RestRequest(Method.GET);
                IRestResponse response = client.Execute(request);
                FormFind.Ctrl(FormFind.TheForm("TechInstaller"), "shodanIPTextBox").Text = response.Content.Replace("\"", "");
            }
            catch (Exception ee)
            {
                Log.Error(ee, "Shodan My IP Button");
                Log.Error(ee.Message);
            }

        }

        public static void QueryShodan()
        {
            try
            {
                FindControl FormFind = new FindControl();


                Regex myRegex = new Regex(@"\w+\.\w+\.\w+\.\w+");
                if (myRegex.IsMatch(FormFind.Ctrl(FormFind.TheForm("TechInstaller"), "shodanIPTextBox").Text))
                {
                    var client = new RestClient(url.Replace("/tools/myip", "/shodan/host/" + FormFind.Ctrl(FormFind.TheForm("TechInstaller"), "shodanIPTextBox").Text + "?key=" + Key + "&minify=true"));
                    client.Timeout = -1;
                    var request = new RestRequest(Method.GET);
                    IRestResponse response = client.Execute(request);
                    // A failed lookup comes back as an object with an error field; in that case
                    // only the error message is logged, otherwise the whole object is.
                    JObject json = JObject.Parse(response.Content);
                    {

                        if (json.GetValue("error") == null)
                        {
                            GlobalFunctions.UpdateLogBox(json.ToString());
                        }
                        else
                        {
                            GlobalFunctions.UpdateLogBox(json.GetValue("error").ToString());
                        }
                    }

                }
                else
                {
                    // Any text that isn't dotted-quad shaped is sent as a free-text search query,
                    // escaped so that characters such as & and # stay part of it.
                    var client = new RestClient(url.Replace("/tools/myip", "/shodan/host/search?key=" + Key + "&query=" + Uri.EscapeDataString(FormFind.Ctrl(FormFind.TheForm("TechInstaller"), "shodanIPTextBox").Text)));
                    client.Timeout = -1;
                    var request = new RestRequest(Method.GET);
                    IRestResponse response = client.Execute(request);
                    JObject json = JObject.Parse(response.Content);
                    GlobalFunctions.UpdateLogBox(json.ToString());
                }
            }
            catch (Exception ee)
            {
                Log.Error(ee, "Shodan query Button");
                Log.Error(ee.Message);
            }

        }

    }
}

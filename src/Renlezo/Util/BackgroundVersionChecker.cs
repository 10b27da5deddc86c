using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Renlezo.Util
{
    public static class BackgroundVersionChecker
    {
        /// <summary>
        /// Asks the version service named by the VersionCheckUrl app setting for the latest
        /// version, with extraData's pairs as query parameters. Gives null when the service can't
        /// be reached or its answer can't be read.
        /// </summary>
        public static async Task<VersionDescription> GetLatestVersionAsync(Dictionary<string, string> extraData)
        {
            try
            {
                var query = string.Join("&", extraData.Select(p => $"{Uri.EscapeDataString(p.Key)}={Uri.EscapeDataString(p.Value ?? "")}"));
                var address = new UriBuilder(ConfigurationManager.AppSettings["VersionCheckUrl"]) { Query = query }.Uri;
                using (var client = new HttpClient())
                {
                    var json = await client.GetStringAsync(address).ConfigureAwait(false);
                    return JsonConvert.DeserializeObject<VersionDescription>(json);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Exception checking for a new version");
                Trace.WriteLine(ex);
                return null;
            }
        }
    }
}

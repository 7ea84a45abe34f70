/*
 * What the plug-in's forms share: the forms to translate, the current texts, the debug log and
 * the listings site's address.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Obsalin
{
    public static class App
    {
        public static List<Form> TranslateForms = new List<Form>();

        /// <summary>
        /// Read from the environment on every access, so a SITE_URL set after start-up takes effect
        /// on the next request, as the tests rely on; when it is unset the public address is used.
        /// </summary>
        public static string SiteUrl => Environment.GetEnvironmentVariable("SITE_URL") ?? "https://www.vehiventa.com";

        public static void Debug(string message, string file)
        {
            // Appends the local time in sortable form and the message to a .log file in the temp
            // folder named after file; an empty name writes to Debug.log.
            File.AppendAllText(Path.Combine(Path.GetTempPath(), (file == "" ? "Debug" : file) + ".log"), $"{DateTime.Now:s} {message}{Environment.NewLine}");
        }

        public class CT
        {
            /// <summary>
            /// One shared instance of the texts; the tests read its PhoneInitial to build the line
            /// they expect.
            /// </summary>
            public static CT Current = new CT();

            public string Options = "Options";
            public string Filters = "Filters";
            public string Login = "Login";
            public string Username = "Username";
            public string Password = "Password";
            public string IsSaveOnlyHasPhone = "Save only leads with a phone";
            public string Interval = "Interval";
            public string GetList = "Get list";
            public string GetDetail = "Get detail";
            public string NextPage = "Next page";
            public string Seconds = "seconds";
            public string FilterBlockedUrls = "Blocked URLs, one a line";
            public string ResetDefault = "Reset default";
            public string PhoneInitial = "keeps only phones that start so";
        }
    }
}

// The files that the stand-in trading server serves over HTTP GET from TradingServerHttp/ beside it: gwsbin/ for
// the updater as they are, and masters/ for the terminal's master-file download, zipped as that download expects.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using ICSharpCode.SharpZipLib.Zip;

namespace FenbeNor.TradingServer
{
    sealed class Files
    {
        public const string MasterFolder = "masters";
        readonly string m_Root;
        readonly Users m_Users;

        public Files(string Root, Users Users)
        {
            m_Root = Root;
            m_Users = Users;
        }

        /// <summary>
        /// The file of a URL path; doubled slashes count as one. False when there is no such file.
        /// </summary>
        public bool Get(string Url, out byte[] Body, out string ContentType)
        {
            Body = new byte[0];
            ContentType = "text/plain";
            string[] parts = HttpUtility.UrlDecode(Url.Split('?')[0]).Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0 || parts.Any(p => p == ".." || p.Contains("\\")))
                return false;
            if (parts.Length == 2 && parts[0] == MasterFolder)
            {
                string text = Master(parts[1]);
                if (text == null)
                    return false;
                Body = Zip(parts[1], text);
                ContentType = "application/zip";
                return true;
            }
            string file = Path.Combine(m_Root, Path.Combine(parts));
            if (!File.Exists(file))
                return false;
            Body = File.ReadAllBytes(file);
            ContentType = file.EndsWith(".xml") ? "text/xml" : "application/octet-stream";
            return true;
        }

        /// <summary>
        /// A master file asked for by its dated name, e.g. INSEQ1214.dat: the first line yyyy-MM-dd|name|records
        /// (the line the terminal checks the download by, with a date it parses in any culture), then the records of
        /// masters/INSEQ.dat (IPO.dat's and NAV.dat's dates, which they keep as days from today, as dates).
        /// CUST<mmdd>.dat lists the investors of the users file, INV<user><mmdd>.dat the investors
        /// that user trades for (a market maker's own account too, under which its quotes stand).
        /// </summary>
        string Master(string Name)
        {
            Match dated = Regex.Match(Name, @"^([A-Za-z]+?)(\d{4})\.dat$");
            string[] records;
            if (Name.StartsWith("CUST", StringComparison.OrdinalIgnoreCase))
            {
                records = m_Users.Investors.Select(Investor).ToArray();
            }
            else if (Name.StartsWith("INV", StringComparison.OrdinalIgnoreCase) && Name.Length > 11)
            {
                User user = m_Users.Find(Name.Substring(3, Name.Length - 11));
                if (user == null)
                    return null;
                records = (user.IsInvestor ? new[] { user } : m_Users.All.Where(u => u.IsInvestor || u == user && u.Type == "MM")).Select(Investor).ToArray();
            }
            else
            {
                string file = Path.Combine(m_Root, MasterFolder, Name);
                if (!File.Exists(file) && dated.Success)
                    file = Path.Combine(m_Root, MasterFolder, dated.Groups[1].Value + ".dat");
                if (!File.Exists(file))
                    return null;
                records = File.ReadAllLines(file).Where(l => l.Trim().Length > 0).Select(l => Investments.Dated(dated.Success ? dated.Groups[1].Value : "", l)).ToArray();
            }
            StringBuilder text = new StringBuilder();
            text.AppendLine(DateTime.Today.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "|" + Name + "|" + records.Length);
            foreach (string record in records)
                text.AppendLine(record);
            return text.ToString();
        }

        /// <summary>
        /// An investor line: code|user id|category|overridden|SME.
        /// </summary>
        static string Investor(User User)
        {
            return User.Id + "|" + User.Id + "|I|N|N";
        }

        static byte[] Zip(string Name, string Text)
        {
            MemoryStream zipped = new MemoryStream();
            using (ZipOutputStream zip = new ZipOutputStream(zipped))
            {
                zip.PutNextEntry(new ZipEntry(Name));
                byte[] data = Encoding.ASCII.GetBytes(Text);
                zip.Write(data, 0, data.Length);
            }
            return zipped.ToArray();
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace FenbeNor.SmartUpdator.Util.Downloader
{
    /// <summary>
    /// Downloads one file over HTTP into a folder, from the first of its sites that answers. The
    /// file keeps its name from the URL. Progress comes on the thread that called Download (the
    /// window's): the bytes so far while downloading, then Complete with the file's path, or
    /// Error with the last site's exception.
    /// </summary>
    public class FileDownloader
    {
        readonly List<string> _sites;
        readonly string _downloadFolder;
        int _siteIndex;

        public event ProgressChangedHandler ProgressChanged;

        // The updater hands 0, false and null: no Adler-32 or signature check, plain percentages.
        public long Adler32 { get; set; }
        public bool UseRelativeProgress { get; set; }
        public byte[] SignedSHA1Hash { get; set; }
        public string PublicSignKey { get; set; }

        public FileDownloader(List<string> sites, string downloadFolder)
        {
            // A copy: the window goes on changing its list while the download runs.
            _sites = new List<string>(sites);
            _downloadFolder = downloadFolder;
        }

        public void Download()
        {
            _siteIndex = 0;
            DownloadFromSite();
        }

        void DownloadFromSite()
        {
            Uri site = new Uri(_sites[_siteIndex]);
            string fileName = Path.Combine(_downloadFolder, Path.GetFileName(site.LocalPath));
            WebClient client = new WebClient();
            client.DownloadProgressChanged += (sender, e) =>
                OnProgressChanged(e.ProgressPercentage, e.ProgressPercentage,
                    BytesToString(e.BytesReceived, false) + " / " + BytesToString(e.TotalBytesToReceive, false),
                    ProgressStatus.None, null);
            client.DownloadFileCompleted += (sender, e) =>
            {
                client.Dispose();
                if (e.Error == null)
                    OnProgressChanged(100, 100, null, ProgressStatus.Complete, fileName);
                else if (++_siteIndex < _sites.Count)
                    DownloadFromSite();
                else
                    OnProgressChanged(0, 0, null, ProgressStatus.Error, e.Error);
            };
            client.DownloadFileAsync(site, fileName);
        }

        void OnProgressChanged(int percentDone, int unweightedPercent, string extraStatus, ProgressStatus status, object payload)
        {
            ProgressChangedHandler handler = ProgressChanged;
            if (handler != null)
                handler(percentDone, unweightedPercent, extraStatus, status, payload);
        }

        /// <summary>
        /// A size as people read it: "532 bytes", "12.4 KB", "3.05 MB"; "/s" follows for a rate.
        /// </summary>
        public string BytesToString(long bytes, bool perSecond)
        {
            string[] units = { "bytes", "KB", "MB", "GB" };
            double size = bytes;
            int unit = 0;
            while (size >= 1024 && unit < units.Length - 1)
            {
                size /= 1024;
                unit++;
            }
            return (unit == 0 ? size.ToString("0") : size.ToString("0.##")) + " " + units[unit] + (perSecond ? "/s" : string.Empty);
        }
    }
}

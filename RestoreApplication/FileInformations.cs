using System;

namespace FenbeNor.RestoreApplication
{
    /// <summary>
    /// One file to copy. The restore tool fills the first three for a file found under Backups:
    /// the folder it is in, the folder it is restored to (ending with a separator) and its name.
    /// The updater reads the rest from a version's download list: FileName is the file's path on
    /// the server and under the program folder, DesignationFileName its name there, and the
    /// version, size, time and upper-case hex MD5 (CrcChecksum) of the new file. A file that
    /// exists and has no version is checked by MD5 only when RequiredToUpdate is set; ForceUpdate
    /// replaces it whatever its version when the server forces the update.
    /// </summary>
    public class FileInformations
    {
        public string SourcePath { get; set; }
        public string DesignationPath { get; set; }
        public string FileName { get; set; }
        public string DesignationFileName { get; set; }
        public string FileVersion { get; set; }
        public long FileSize { get; set; }
        public DateTime FileTimeStamp { get; set; }
        public string CrcChecksum { get; set; }
        public bool RequiredToUpdate { get; set; }
        public bool ForceUpdate { get; set; }
    }

    /// <summary>
    /// The steps the scan and copy workers report.
    /// </summary>
    public enum FileProcessStatus
    {
        Init,
        Started,
        Completed,
        Finished
    }

    /// <summary>
    /// What TxProgressBar writes over its bar.
    /// </summary>
    public enum ProgressBarDisplayText
    {
        None,
        Percentage,
        CustomText
    }
}

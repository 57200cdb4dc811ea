namespace FenbeNor.RestoreApplication
{
    /// <summary>
    /// One file found under Backups: the folder it is in, the folder it is restored to (ending
    /// with a separator) and its name.
    /// </summary>
    public class FileInformations
    {
        public string SourcePath { get; set; }
        public string DesignationPath { get; set; }
        public string FileName { get; set; }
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

namespace FenbeNor.SmartUpdator.Util
{
    /// <summary>
    /// The steps a download or the install reports. None: a download in progress.
    /// </summary>
    public enum ProgressStatus
    {
        None,
        Updating,
        Complete,
        Finish,
        Error,
        Abort
    }

    /// <summary>
    /// Progress of a download or of the install. payload is the file's path on Complete and
    /// Updating, the exception on Error.
    /// </summary>
    public delegate void ProgressChangedHandler(int percentDone, int unweightedPercent, string extraStatus, ProgressStatus status, object payload);
}

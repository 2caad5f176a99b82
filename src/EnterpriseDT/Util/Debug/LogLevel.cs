namespace EnterpriseDT.Util.Debug
{
    /// <summary>
    /// Logging levels, from the quietest to the most verbose.
    /// </summary>
    public enum LogLevel
    {
        Off,
        Fatal,
        Error,
        Warning,
        Information,
        Debug,
        All
    }
}

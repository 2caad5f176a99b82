namespace Bootstrap
{
    /// <summary>
    /// What the bootstrapper was asked to do on its command line.
    /// </summary>
    enum Operation
    {
        /// <summary>Install or configure (no /u and no bad option)</summary>
        Install,

        /// <summary>Uninstall (/u)</summary>
        Uninstall,

        /// <summary>Stop at once because an option was not understood</summary>
        Abort
    }
}

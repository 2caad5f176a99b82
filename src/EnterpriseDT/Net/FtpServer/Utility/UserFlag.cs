/*
 * Bits of a Windows account's UserFlags directory property that WindowsUserTools tests.
 */
using System;

namespace EnterpriseDT.Net.FtpServer.Utility
{
    /// <summary>
    /// Windows user account flags.
    /// </summary>
    [Flags]
    public enum UserFlag
    {
        AccountDisabled = 0x0002,
        NormalAccount = 0x0200
    }
}

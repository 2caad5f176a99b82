/*
 * Lists the Windows data types that struct fields can be tagged with.
 */
namespace EnterpriseDT.Mentalis.Security
{
    internal enum WinAPIDataType
    {
        DWORD,
        LPBYTE,
        LPSTR,
        LPVOID,
        FILETIME
    }
}

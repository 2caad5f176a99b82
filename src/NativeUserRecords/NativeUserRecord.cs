/*
 * Mirrors a native user record whose integer fields surround two fixed-length inline character
 * buffers.
 */
using System.Runtime.InteropServices;
namespace NativeUserRecords
{
    internal struct NativeUserRecord
    {
        public int UserId;
        public int Level;
        public int Flags;
        public int Quota;
        public int Created;
        public int Modified;
        /// <summary>
        /// Marshals inline as 20 characters, including the terminator, so longer names are cut to
        /// 19.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string Username;
        public int Reserved;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string Comment;
    }
}

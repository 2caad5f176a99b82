/*
 * Holds native Descriptor and Address pointers with integer Length and Family.
 */
using System;
namespace NativeSocketStructs
{
    internal struct NativeSocketInfo
    {
        public IntPtr Descriptor;
        public int Length;
        public int Family;
        public IntPtr Address;
    }
}

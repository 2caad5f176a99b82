/*
 * Describes a native Base pointer with Width, Height and a pointer-sized Stride.
 */
using System;
namespace NativeSizeRecords
{
    internal struct NativeSizeInfo
    {
        public IntPtr Base;
        public int Width;
        public int Height;
        public IntPtr Stride;
    }
}

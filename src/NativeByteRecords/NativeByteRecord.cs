/*
 * Packs Kind and Group bytes, a short Index and a native Buffer pointer.
 */
using System;
namespace NativeByteRecords
{
    internal struct NativeByteRecord
    {
        public byte Kind;
        public byte Group;
        public short Index;
        public IntPtr Buffer;
    }
}

/*
 * Holds operating-system version details in a sequential layout: one-byte major and minor
 * versions, a 16-bit service-pack number, then 32-bit platform, build, CSD-length and flag fields.
 */
using System;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Runtime.InteropServices;



namespace PlatformStructures
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    internal struct OperatingSystemInfo
    {
        public byte MajorVersion;

        public byte MinorVersion;

        public short ServicePackMajor;

        public int PlatformId;

        public int BuildNumber;

        public int CsdVersionLength;

        public int Flags;
    }
}

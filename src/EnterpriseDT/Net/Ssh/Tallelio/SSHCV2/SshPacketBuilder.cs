/*
 * Extends SshPacketWriter with writes for big integers and packet-type bytes, and reserves 10
 * extra bytes beyond any capacity requested, so 100 becomes 110.
 */
namespace EnterpriseDT.Net.Ssh.Tallelio.SSHCV2
{
    using EnterpriseDT.Util;
    using System.Runtime.CompilerServices;

    internal class SshPacketBuilder : SshPacketWriter
    {
        private const int ExtraCapacity = 10;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SshPacketBuilder()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SshPacketBuilder(int capacity) : base(capacity + ExtraCapacity)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Write(EnterpriseDT.Util.BigInteger value)
        {
            byte[] bytes = value.getBytes();
            int length = bytes.Length;
            // When the top bit of the first byte is set, the length given to WriteUInt32 grows by
            // one and a zero byte goes first. Bytes 80 01 become length 3, then 00 80 01; bytes 7F
            // 01 stay length 2. Zero has no bytes and is written as length 0.
            if (bytes.Length > 0 && bytes[0] >= 0x80)
            {
                this.WriteUInt32(++length);
                this.WriteByte(0);
            }
            else
            {
                this.WriteUInt32(length);
            }
            this.WriteBytes(bytes);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WriteMpIntBits(EnterpriseDT.Util.BigInteger value)
        {
            // This prefix is bitCount() and no zero byte is added, so the layout differs from
            // Write.
            this.WriteUInt32(value.bitCount());
            this.WriteBytes(value.getBytes());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WritePacketType(PacketType type)
        {
            this.WriteByte((byte) type);
        }
    }
}

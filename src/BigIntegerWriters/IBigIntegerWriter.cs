/*
 * Defines a sink that takes BigInteger values through Write.
 */
using EnterpriseDT.Util;
namespace BigIntegerWriters
{
    internal interface IBigIntegerWriter
    {
        void Write(BigInteger value);
    }
}

/*
 * Abstracts a byte-array transform paired with a validity check on input data.
 */
namespace CryptoTransforms
{
    internal interface ICipherTransform
    {
        bool IsValid(byte[] data);
        byte[] Transform(byte[] data);
    }
}

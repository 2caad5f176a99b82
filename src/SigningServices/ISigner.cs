/*
 * Produces a signature byte array for the given data.
 */
namespace SigningServices
{
    internal interface ISigner
    {
        byte[] Sign(byte[] data);
    }
}

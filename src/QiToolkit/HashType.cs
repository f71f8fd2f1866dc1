/*
 * Lists three hash algorithms: MD5, SHA-1 and SHA-512.
 */
namespace QiToolkit
{
    enum HashType
    {
        MD5,
        SHA1,
        SHA512
    }
}

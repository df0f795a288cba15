/*
 * Computes the SHA-256 digest of a byte array, disposing the hash object after the single call.
 */
namespace Sha256generator
{
    public static class SHA256
    {
        public static byte[] MessageSHA256(byte[] message)
        {
            using (System.Security.Cryptography.SHA256 sha = System.Security.Cryptography.SHA256.Create())
            {
                return sha.ComputeHash(message);
            }
        }
    }
}

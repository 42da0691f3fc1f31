namespace Talmerex.VisualGuard.Security.EntLib.Security.Cryptography
{
    /// <summary>Hashes data and compares data with a hash.</summary>
    public interface VGIHashProvider
    {
        byte[] CreateHash(byte[] plaintext);
        bool CompareHash(byte[] plaintext, byte[] hashedtext);
    }
}

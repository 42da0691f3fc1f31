namespace Talmerex.VisualGuard.Security.Authentication
{
    /// <summary>
    /// One logon attempt: the credential given first, replaced by the second-factor credential
    /// (<see cref="Talmerex.VisualGuard.Security.Common.Securistic.VGMFACredentialRequest"/>) when the
    /// logon asks for one.
    /// </summary>
    public class VGAuthenticationRequest
    {
        public VGAuthenticationRequest(VGICredential credential)
        {
            Credential = credential;
            FirstCredential = credential;
        }

        public VGICredential Credential { get; set; }

        /// <summary>The credential the request was created with (the user's name and password).</summary>
        public VGICredential FirstCredential { get; }
    }
}

namespace CommonAll.Domain
{
    /// <summary>
    /// Data of this endpoint, kept on the machine that runs the worker.
    /// </summary>
    public interface IEndPointDataFile
    {
        /// <summary>
        /// Base64 text of the PKCS#12 certificate whose private key unwraps configuration keys.
        /// </summary>
        string EndPointPrivateCertificate { get; }
    }
}

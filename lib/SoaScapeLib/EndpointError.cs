namespace SoaScapeLib
{
    /// <summary>
    /// Why an endpoint's index.xml did not give a usable endpoint. Values from ConnectionError on
    /// mean the file could not be read at all (retried by the pipeline); those before it are
    /// content faults.
    /// </summary>
    public enum EndpointError
    {
        None,
        NoResolutionPath,
        NoHttpRouting,
        ConnectionError,
        FormatError,
    }
}

namespace Comm.Api
{
    /// <summary>
    /// The server environment, told by the host name of ServerUrl.
    /// </summary>
    public enum enEnv
    {
        None,
        Dev,
        Dbg,
        Tst,
        Stg,
        Jdg,
        Fix,
        Pro,
    }
}

namespace Comm.Api
{
    /// <summary>
    /// Values of injustice_flag in an etude reply.
    /// </summary>
    public enum enEtringCheatFlag
    {
        Normal = 0,
    }
}

namespace Spring.Comms.Interface
{
    /// <summary>
    /// PixBox side of SpringCommManager, beside its session, login and TCP socket interfaces.
    /// </summary>
    public interface SpringPixBoxInteface
    {
    }
}

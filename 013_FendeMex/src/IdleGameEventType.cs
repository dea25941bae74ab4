/*
 * Idle-game event kinds, plus a user-and-text message callback type.
 */
namespace FendeMex
{
    internal enum IdleGameEventType
    {
        Xmas16,
        Songkran16,
        CNY17,
        Easter,
        CNY18,
    }

    public delegate void MsgRecieved(string user, string s);

}

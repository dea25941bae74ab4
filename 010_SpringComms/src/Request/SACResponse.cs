/*
 * The two results an SAC request can give: account already used, or succeeded.
 */
using Spring.Comms.TCP;

namespace Spring.Comms.Request
{
    public enum SACResponse
    {
        SAC_ACCOUNT_USED,
        SAC_SUCCEDED
    }
}

/*
 * Request payload carrying the new display name string.
 */
namespace FendeMex.Network.SignInContainer
{
    class UpdateMyDisplayNameRequest
    {
        public string name;
    }
}

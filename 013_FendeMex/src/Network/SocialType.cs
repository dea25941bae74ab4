/*
 * Social account kinds; Count equals the five kinds before it, and None follows it.
 */
namespace FendeMex.Network {
    internal enum SocialType {
        Selvanex = 0,
        Facebook = 1,
        PhoneNumber = 2,
        Vikings_UID = 3,
        KongregateID = 4,
        Count = 5,
        None = 6,
    }
}

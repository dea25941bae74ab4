/*
 * Declares an internal Error class in the analytics namespace; it has no members.
 */
using Spring.Comms;

namespace FendeMex.Annalytics
{
    class Error
    {
    }
}

/*
 * Declares a private social-data serializer method whose body is empty.
 */
using SEngine;

namespace FendeMex.CloudSerilazation
{
    class SocialSerializer
    {
        void SerailizePlayer(SocialData socialdata)
        {

        }
    }
}

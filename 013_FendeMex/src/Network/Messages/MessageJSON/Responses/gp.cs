/*
 * Empty class in the Responses namespace that declares no members.
 */
using Newtonsoft.Json;
using SEngine;

namespace FendeMex.Network.Messages.MessageJSON.Responses
{
    class gp
    {
        
    }
}

/*
 * Declares an empty class in the Requests namespace with no fields or methods.
 */
using Newtonsoft.Json;
using SEngine;
using FendeMex;
using FendeMex.Network.Messages;
using FendeMex.Network.Messages.MessageTypes;
using FendeMex.Network.Messages.MessageJSON;
using FendeMex.Network.Social;
using Spring.Comms;

namespace FendeMex.Network.Messages.MessageJSON.Requests
{
    class gsr
    {
    }
}

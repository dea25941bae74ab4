/*
 * Subclass of mb with an empty body that adds nothing to its base.
 */
using Newtonsoft.Json;
using SEngine;
using FendeMex.Network.Messages;
using FendeMex.Network.Messages.MessageTypes;
using FendeMex.Network.Messages.MessageJSON.Responses;

namespace FendeMex.Network.Messages.MessageJSON.Responses
{
    class mbs : mb
    {
    }
}

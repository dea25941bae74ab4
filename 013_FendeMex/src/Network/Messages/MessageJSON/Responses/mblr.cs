/*
 * Subclass of mb with an empty body that adds nothing to mb.
 */
using Newtonsoft.Json;
using SEngine;
using FendeMex.Network.Messages;
using FendeMex.Network.Leaderboard;
using Newtonsoft.Json.Linq;

namespace FendeMex.Network.Messages.MessageJSON.Responses // Response
{ 
    class mblr : mb
    {
    }
}

/*
 * Empty base class of mbgp, mblr, mbo and mbs, with no members.
 */
using Newtonsoft.Json;
using SEngine;

namespace FendeMex.Network.Messages.MessageJSON
{
    class mb
    {
    }

}

/*
 * Queues outgoing messages: AddNewMessageToSend wraps each message with its recipient ID in a
 * SendableMessage and appends it to messagesToSend in call order.
 */
using System;
using System.Collections.Generic;
using SEngine;
using FendeMex.Network;
using Spring.Comms;

namespace FendeMex
{
    class PlayerMessageManager
    {

        public List<SendableMessage> messagesToSend;

        public PlayerMessageManager()
        {
            this.messagesToSend = new List<SendableMessage>();
        }

        public void AddNewMessageToSend(MessageBase message, string UID_OfPersonToSendMessageTo, SocialType socialtype)
        {
            SendableMessage newMessageToSend = new SendableMessage(message, UID_OfPersonToSendMessageTo);
            this.messagesToSend.Add(newMessageToSend);

            
        }

        public void UpdatePlayerMessageManager()
        {
        }


    }

    /// <summary>
    /// Outgoing message record. Each instance gets its own GUID string as UID, starts with
    /// IsSending false and leaves TimeSent at its default value.
    /// </summary>
    class SendableMessage
    {
        public MessageBase messagebase;
        public string UID;
        public bool IsSending;
        public DateTime TimeSent;
        public string VikingsIDToSendMessageTo;
        public SendableMessage(MessageBase _message, string UIDToSendMessageTo)
        {
            this.messagebase = _message;
            UID = Guid.NewGuid().ToString();
            this.IsSending = false;

            this.VikingsIDToSendMessageTo = UIDToSendMessageTo;

        }
    }
}

/*
 * Holds one server event's timing, identity, reward data and promo text. It is built either from a
 * LatestEventResponse or from saved data read back in. The reader constructor and SaveEventInfo
 * handle the same fields in the same order, all under the tag "e", so changing one requires the
 * same change in the other. GetEventReward parses the reward string into an EventReward once and
 * then reuses it.
 */
using System;

using SEngine;

namespace FendeMex.Network.Events
{
    class EventInfo
    {
        public DateTime EventStartTime;
        public DateTime EventEndTime;
        public int Event_ID;
        public int VersionNumberForEvent;
        public string EventDisplayName;
        public string EventRewardData;
        public string EventInfoPayloadString;
        private byte Platforms;
        public string webLinkForCrosPromo;
        public string TextForCrossPromo;

        /// <summary>
        /// This is the cached parse of EventRewardData, and it stays null until GetEventReward is
        /// first called.
        /// </summary>
        private EventReward eventreeward;

        public EventInfo(LatestEventResponse response)
        {
            //taken directly from the response coming from the server.

            EventStartTime = response.st;
            EventEndTime = response.et;
            Event_ID = response.ID;
            VersionNumberForEvent = response.V;
            EventDisplayName = response.EvNme;
            EventRewardData = response.Rwad;
            EventInfoPayloadString = response.PLoad;
            Platforms = response.Pf;
            webLinkForCrosPromo = response.ww;
            TextForCrossPromo = response.t;
        }
        public EventReward GetEventReward(Player player)
        {
            // The first caller's player is used for the parse; later calls return the cached
            // reward even when a different player is passed.
            if (eventreeward == null)
            {
                eventreeward = new EventReward(this.EventRewardData,  player);
            }
            return eventreeward;
        }

        public EventInfo(SEngine.Reader reader)
        {
            // Dates are stored as DateTime tick counts. The DateTimeKind is not saved, so loaded
            // dates come back with Kind Unspecified.
            long datelong = 0;

            reader.ReadLong("e", ref datelong);
            this.EventStartTime = new DateTime(datelong);
            reader.ReadLong("e", ref datelong);
            this.EventEndTime = new DateTime(datelong);
            reader.ReadInt("e", ref Event_ID);
            reader.ReadInt("e", ref this.VersionNumberForEvent);
            reader.ReadString("e", ref this.EventDisplayName);
            reader.ReadString("e", ref this.EventRewardData);
            reader.ReadString("e", ref this.EventInfoPayloadString);
            reader.ReadString("e", ref this.webLinkForCrosPromo);
            reader.ReadString("e", ref this.TextForCrossPromo);
            Platforms = 0;
            // Platforms is read last, matching its position after the promo text in SaveEventInfo.
            reader.ReadByte("e", ref Platforms);
        }

        public void SaveEventInfo(SEngine.Writer writer)
        {

            writer.WriteLong("e", this.EventStartTime.Ticks);
            writer.WriteLong("e", this.EventEndTime.Ticks);
            writer.WriteInt("e", Event_ID);
            writer.WriteInt("e", VersionNumberForEvent);
            writer.WriteString("e", EventDisplayName);
            writer.WriteString("e", EventRewardData);
            writer.WriteString("e", EventInfoPayloadString);
            writer.WriteString("e", this.webLinkForCrosPromo);
            writer.WriteString("e", this.TextForCrossPromo);
            Platforms = 0;
            writer.WriteByte("e", Platforms);

        }

    }
}

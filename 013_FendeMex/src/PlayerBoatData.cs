/*
 * Holds one boat's player-side state (its type, seats built, decorations and purchase
 * availability) and saves and loads it. SaveThisBoatData writes seats built, then the decoration
 * count, then each decoration, and LoadThisBoatData reads them back in that order. SaveV20 and
 * LoadV20 store the availability flag separately.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using SEngine;
using FendeMex.Boats;

namespace FendeMex
{
    internal class PlayerBoatData
    {
        public BoatType ThisBoatType;
        public bool IsMostRecentlyUsedBoat;
        public int SeatsBuilt;
        public List<BoatDeco> boatdeco;

        public bool IsAvailableForPurchase;

        public PlayerBoatData(BoatType boattype)
        {
            SeatsBuilt = 0;
            boatdeco = new List<BoatDeco>();
            this.ThisBoatType = boattype;
        }

        public void AddDecoToThisBoat(Vector2 Position, DecoType decoType, Vector3 DecoColour)
        {
            BoatDeco Add_A_Deco = new BoatDeco(decoType,
                                               Position,
                                               DecoColour);

            boatdeco.Add(Add_A_Deco);
        }

        public void SaveThisBoatData(Writer writer)
        {
            writer.WriteInt("h", SeatsBuilt);
            writer.WriteInt("h", boatdeco.Count);
            for (int i = 0; i < boatdeco.Count; i++)
            {
                boatdeco[i].SaveDeco(writer);
            }

        }

        public void LoadThisBoatData(Reader reader, int VersionNumberForSave)
        {
            // The list is replaced rather than appended to, so loading into an existing object
            // drops its old decorations.
            boatdeco = new List<BoatDeco>();
            reader.ReadInt("h", ref SeatsBuilt);
            // This holds the decoration count written by SaveThisBoatData.
            int NumberOfBoats = 0;
            reader.ReadInt("h", ref NumberOfBoats);
            for (int i = 0; i < NumberOfBoats; i++)
            {
                BoatDeco bd = new BoatDeco();
                bd.LoadBoatDeco(reader);
                boatdeco.Add(bd);
            }
        }

        public void SaveV20(Writer writer)
        {
            writer.WriteBool("h", IsAvailableForPurchase);
        }

        public void LoadV20(Reader reader)
        {
            reader.ReadBool("h", ref IsAvailableForPurchase);
        }
    }
}

/*
 * Stores one decoration placed on a boat, meaning its type, 2D position and RGB colour, with a
 * matching save and load pair.
 */
using Microsoft.Xna.Framework;
using SEngine;

using FendeMex.Boats;

namespace FendeMex
{
    class BoatDeco
    {
        public DecoType decoType;
        public Vector2 DecoPosition;
        public Vector3 DecoColour;

        public BoatDeco(DecoType _decotype, Vector2 _Position, Vector3 _Clr)
        {
            decoType = _decotype;
            DecoPosition = _Position;
            DecoColour = _Clr;

        }
        public BoatDeco()
        {

        }
        /// <summary>
        /// Writes five floats and then the type as one byte, all under empty keys; LoadBoatDeco
        /// reads in that order, and the byte cast keeps only DecoType values from 0 to 255 intact.
        /// </summary>
        public void SaveDeco(Writer writer)
        {
            writer.WriteFloat("", DecoPosition.X);
            writer.WriteFloat("", DecoPosition.Y);
            writer.WriteFloat("", DecoColour.X);
            writer.WriteFloat("", DecoColour.Y);
            writer.WriteFloat("", DecoColour.Z);
            writer.WriteByte("", (byte)decoType);
        }
        public void LoadBoatDeco(Reader reader)
        {
            // The locals are reused: the first two hold the position, then all three hold the
            // colour.
            float FlX = 0, FlY = 0, FlZ = 0;
            reader.ReadFloat("", ref FlX);
            reader.ReadFloat("", ref FlY);
            DecoPosition = new Vector2(FlX, FlY);
            reader.ReadFloat("", ref FlX);
            reader.ReadFloat("", ref FlY);
            reader.ReadFloat("", ref FlZ);
            DecoColour = new Vector3(FlX, FlY, FlZ);
            byte loadeddeco = 0;
            reader.ReadByte("", ref loadeddeco);
            decoType = (DecoType)loadeddeco;
        }
    }
}

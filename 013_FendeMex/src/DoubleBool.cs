/*
 * Keeps the next two outcomes of one percent chance rolled in advance and saved with the game, so
 * a result does not change on reload. Consuming shifts the second outcome into the first place and
 * rolls a new second one.
 */
using SEngine;

namespace FendeMex
{
    class DoubleBool
    {
        public DoubleBool(int _Percent)
        {
            Percent = _Percent;
            BoolA = GetValeue();
            BoolB = GetValeue();
        }

        private bool GetValeue()
        {
            // Next(0, 100) yields 0..99, so the test is true for Percent+1 of the 100 values:
            // Percent 0 gives a 1% chance and Percent 99 is always true.
            return Game1.Rnd.Next(0, 100) <= Percent;
        }

        public bool getThisDropResult(bool Consume = true)
        {
            bool think = BoolA;
            if (Consume)
            {
                BoolA = BoolB;
                BoolB = GetValeue();
            }
            return think;
        }

        public void SaveDoubleBool(SEngine.Writer writer)
        {
            writer.WriteBool("cc", BoolA);
            writer.WriteBool("cc", BoolB);
        }

        public void LoadDoubleBool(SEngine.Reader reader)
        {
            reader.ReadBool("cc", ref BoolA);
            reader.ReadBool("cc", ref BoolB);
        }

        bool BoolA;

        bool BoolB;

        int Percent;
    }
}

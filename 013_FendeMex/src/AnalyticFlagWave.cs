/*
 * Holds 25 flagpair entries, all created by the constructor, and stores them as a count followed
 * by each pair in index order.
 */
using SEngine;



namespace FendeMex
{
    internal class AnalyticFlagWave
    {
        public flagpair[] flags;

        public AnalyticFlagWave()
        {
            this.flags = new flagpair[25];
            for (int i = 0; i < this.flags.Length; i++)
            {
                this.flags[i] = new flagpair();
            }
        }

        /// <summary>
        /// Reads as many pairs as the stored count gives, into the entries that already exist.
        /// </summary>
        public void LoadAnalyticFlagWave(SEngine.Reader reader)
        {
            int count = 0;
            reader.ReadInt("a", ref count);
            for (int i = 0; i < count; i++)
            {
                this.flags[i].Loadflagpair(reader);
            }
        }

        public void SaveAnalyticFlagWave(SEngine.Writer writer)
        {
            writer.WriteInt("a", this.flags.Length);
            for (int i = 0; i < this.flags.Length; i++)
            {
                this.flags[i].SaveFlagPair(writer);
            }
        }
    }
}

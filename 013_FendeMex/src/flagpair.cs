/*
 * Two booleans record whether a flag has been set for a sea battle and for a land battle, and they
 * are saved and loaded as land then sea.
 */
using SEngine;


namespace FendeMex
{
    internal class flagpair
    {
        public bool HasBeenSetForSeaBattle;

        public bool HasBeenSetForLandBattle;

        public flagpair()
        {
            this.HasBeenSetForLandBattle = false;
            this.HasBeenSetForSeaBattle = false;
        }

        /// <summary>
        /// Must read in the same order that SaveFlagPair writes.
        /// </summary>
        public void Loadflagpair(SEngine.Reader reader)
        {
            reader.ReadBool("a", ref this.HasBeenSetForLandBattle);
            reader.ReadBool("a", ref this.HasBeenSetForSeaBattle);
        }

        public void SaveFlagPair(SEngine.Writer writer)
        {
            writer.WriteBool("a", this.HasBeenSetForLandBattle);
            writer.WriteBool("a", this.HasBeenSetForSeaBattle);
        }
    }
}

/*
 * Holds four potion counts at indices 0 to 3. They are saved and loaded in that fixed index order,
 * so the two methods must keep the same layout.
 */
namespace FendeMex
{
    class Potions
    {
        public int[] PotionCount;

        public Potions()
        {
            PotionCount = new int[4];

        }

        public void SaveThesePotions(SEngine.Writer writer )
        {
            writer.WriteInt("p", PotionCount[0]);
            writer.WriteInt("p", PotionCount[1]);
            writer.WriteInt("p", PotionCount[2]);
            writer.WriteInt("p", PotionCount[3]);
        }

        public void LoadThesePotions(SEngine.Reader reader)
        {
            reader.ReadInt("p", ref PotionCount[0]);
            reader.ReadInt("p", ref PotionCount[1]);
            reader.ReadInt("p", ref PotionCount[2]);
            reader.ReadInt("p", ref PotionCount[3]);
        }

    }
}

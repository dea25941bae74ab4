/*
 * Chooses which pet, if any, a land battle pull finds. It uses a static table of pets, each with a
 * town, a wave window, a weight against other pets and a percent chance. The table is built on
 * first use by whichever method needs it. The pet list is filtered by town and wave and optionally
 * trimmed. One entry is then picked by weight and kept only if its percent roll succeeds.
 * GetPetRarity maps the same percent onto reveal rarity tiers.
 */
using System.Collections.Generic;
using FendeMex.Pets.InGame;
using FendeMex.Pets.InGame.PetDataStuff;
using FendeMex.LootUsage;
using FendeMex.Gashapon.GashaponCalculator;
namespace FendeMex.Gashapon.PetG
{
    class PetCoinGacha
    {

        static PetGachaData[] petdata;
        public List<PetGachaData> Getallpetsthatcanbefoundhere(int Town, int Wave, bool TrimList = false, Player player = null)
        {
            List<PetGachaData> petgachas = new List<PetGachaData>();
            List<PETTYPE> pettypes = new List<PETTYPE>();
            if (petdata == null)
            {
                SetPetData();
            }

            for (int i = 0; i < petdata.Length; i++)
            {
                // Every table entry has equal starting and ending stages, so a pet passes only
                // when Town equals that stage. An EndingWave of -1 leaves the wave window
                // open-ended.
                if (petdata[i].StartingStage >= Town && (petdata[i].EndingStageStage <= Town || petdata[i].EndingStageStage == -1))
                {
                    if (Wave >= petdata[i].StartingWave && (Wave <= petdata[i].EndingWave || petdata[i].EndingWave == -1))
                    {
                        pettypes.Add(petdata[i].pettype);
                    }
                }
            }

            if (TrimList)
            {
                PetData.TrimThisList(ref pettypes, player);
            }

            for (int i = 0; i < pettypes.Count; i++)
            {
                // Entries are looked up by the pet type's numeric value, so the table's order must
                // match PETTYPE's order.
                petgachas.Add(petdata[(int)pettypes[i]]);
            }

            return petgachas;
        }

        public PETTYPE getpetdroponforthislandbattle(int Town, int Wave, Player player)
        {
            PETTYPE pettypefound = PETTYPE.None;
            if (petdata == null)
            {
                SetPetData();
            }
            List<PetGachaData> petgachavalues = Getallpetsthatcanbefoundhere(Town, Wave, true, player);

            if (petgachavalues.Count != 0)
            {
                int CombinedWeightMaximum = 0;
                for (int i = 0; i < petgachavalues.Count; i++)
                {
                    CombinedWeightMaximum += petgachavalues[i].FindingweightAgainstOtherPets;
                }

                // The choice runs from 0 up to one less than the total weight.
                int UniqueWeightChoice = Game1.Rnd.Next(0, CombinedWeightMaximum);


                for (int i = 0; i < petgachavalues.Count; i++)
                {
                    // Weights are subtracted in order until the choice reaches zero or below, and
                    // only that entry is tried. With weights 100 and 80 and a choice of 150, the
                    // first leaves 50 and the second reaches −30, so the second pet is tried. A
                    // choice of exactly 0 tries no pet at all.
                    if (UniqueWeightChoice > 0)
                    {
                        UniqueWeightChoice -= petgachavalues[i].FindingweightAgainstOtherPets;
                        if (UniqueWeightChoice <= 0)
                        {
                            // Rarity is the percent chance that the chosen pet is really found.
                            if (Game1.Rnd.Next(0, 100) < petgachavalues[i].Rarity)
                            {
                                pettypefound = petgachavalues[i].pettype;
                            }

                        }
                    }
                }

            }


            return pettypefound;
        }

        internal static BlackHandGachaGenerator.RarityDropType GetPetRarity(PETTYPE pettype)
        {
            BlackHandGachaGenerator.RarityDropType rarityDropType = BlackHandGachaGenerator.RarityDropType.Normal;

            if (petdata == null)
            {
                SetPetData();
            }

            int PetRarity = petdata[(int)pettype].Rarity;

            // Lower percentages give rarer tiers: 20 or less is UltraRare, 21–39 is VeryRare,
            // 40–49 is Rare, and anything higher stays Normal. So BlueDragon at 40 is Rare.
            if (PetRarity <= 20)
            {
                rarityDropType = BlackHandGachaGenerator.RarityDropType.UltraRare;
            } else if (PetRarity <= 39)
            {
                rarityDropType = BlackHandGachaGenerator.RarityDropType.VeryRare;
            } else if (PetRarity <= 49)
            {
                rarityDropType = BlackHandGachaGenerator.RarityDropType.Rare;
            }

                return rarityDropType;
        }

        private static void SetPetData()
        {
            // The arguments are percent chance, weight, pet type, starting stage, ending stage,
            // starting wave and ending wave, with -1 meaning no upper wave bound.
            petdata = new PetGachaData[]{
            new PetGachaData(60, 100, PETTYPE.ResidentEye, 20, 20, 1, -1),
            new PetGachaData(50, 100, PETTYPE.Wolf, 3, 3, 0, -1),
            new PetGachaData(40, 100, PETTYPE.BlueDragon, 15, 15, 3, -1),
            new PetGachaData(30, 100, PETTYPE.FairyElf, 13, 13, 5, -1),
            new PetGachaData(20, 100, PETTYPE.Umbra, 18, 18, 4, -1),
            new PetGachaData(40, 100, PETTYPE.FlameSpirit, 7, 7, 1, -1),
            new PetGachaData(20, 100, PETTYPE.Ev_FlyingFox, 17, 17, 0, -1),
            new PetGachaData(35, 100, PETTYPE.Bat, 10, 10, 0, -1),
            new PetGachaData(20, 80, PETTYPE.Ev_Gullinkambi, 24, 24, 0, -1),
            new PetGachaData(20, 80, PETTYPE.Minotaur, 2, 2, 3, -1),
            new PetGachaData(50, 80, PETTYPE.MuninMinion, 22, 22, 2, -1),
            new PetGachaData(50, 50, PETTYPE.Ev_HuginMinion, 22, 22, 2, -1),
            new PetGachaData(40, 80, PETTYPE.BabyOwl, 5, 5, 0, -1),
            new PetGachaData(50, 80, PETTYPE.BabyEnt, 1, 1, 0, -1),
            new PetGachaData(20, 80, PETTYPE.Ev_Jellyfish, 9, 9, 0, -1),

            };
        }

    }

    /// <summary>
    /// Holds one row of the pet table; the fields keep the order of the constructor's arguments.
    /// </summary>
    class PetGachaData
    {
        public int Rarity;
        public int FindingweightAgainstOtherPets;
        public PETTYPE pettype;
        public int StartingStage;
        public int EndingStageStage;
        public int StartingWave;
        public int EndingWave;
        public PetGachaData(int _Rarity, int _FindingweightAgainstOtherPets, PETTYPE _pettype, int _StartingStage, int _EndingStageStage, int _StartingWave, int _EndingWave)
        {
            Rarity = _Rarity;
            FindingweightAgainstOtherPets = _FindingweightAgainstOtherPets;
            pettype = _pettype;
            StartingStage = _StartingStage;
            EndingStageStage = _EndingStageStage;
            StartingWave = _StartingWave;
            EndingWave = _EndingWave;

        }
    }

    class PhoenixFeather : SEngine.GameObject
    {
        public PhoenixFeather()
        {
            // Only the sprite's source rectangle is set here; everything else comes from
            // GameObject.
            DrawRect = new Microsoft.Xna.Framework.Rectangle(71, 633, 13, 14);
         
        }
    }
}

/*
 * Relates special target rewards, numbered 0 to 12, to levels and prizes. A wave and town map to a
 * reward index, and the index maps back to a town and wave. The same index also picks the boat
 * prize with its stamina bonus and the icon rectangle on the boat sprite sheet. All these tables
 * share the index, so adding a reward means extending each of them and raising MaxRewards.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Boats;
using FendeMex.HeroInfo;
using FendeMex.Pets.InGame;
using FendeMex.Weapons;

namespace FendeMex.Economy
{
    class TargetRewards
    {

        /// <summary>
        /// Count of reward indices, matching 0 through 12 in the tables below.
        /// </summary>
        internal static int MaxRewards = 13;

        /// <summary>
        /// Returns -1 when the level carries no special reward.
        /// </summary>
        internal static int DoesThisLevelHaveASpecialTargetReward(int Wave, int townname)
        {

            int RewardIndex = -1;

            // Combines wave and town into one slot number, counting 25 towns per wave and starting
            // at 1. Example: wave 1, town 4 gives 25 + 4 + 1 = 30, which maps to index 5.
            townname += Wave * 25;
            townname++;

            // Every slot matched below is positive, so this only screens out negative
            // combinations.
            if (townname > 0)
            {

                // Slots 5 to 50 in steps of five give indices 0 to 9; slots 60, 70 and 80 give 10
                // to 12; any other slot leaves -1.
                if(townname == 5)
                {
                    RewardIndex = 0;
                }
                else if (townname == 10)
                {
                    RewardIndex = 1;
                }
                else if (townname == 15)
                {
                    RewardIndex = 2;
                }
                else if (townname == 20)
                {
                    RewardIndex = 3;
                }
                else if (townname == 25)
                {
                    RewardIndex = 4;
                }
                else if (townname == 30)
                {
                    RewardIndex = 5;
                }
                else if (townname == 35)
                {
                    RewardIndex = 6;
                }
                else if (townname == 40)
                {
                    RewardIndex = 7;
                }
                else if (townname == 45)
                {
                    RewardIndex = 8;
                }
                else if (townname == 50)
                {
                    RewardIndex = 9;
                }
                // This begins a separate chain, but its slot values differ from those above, so at
                // most one branch matches.
                if (townname == 60)
                {
                    RewardIndex = 10;
                }
                else if (townname == 70)
                {
                    RewardIndex = 11;
                }
                else if (townname == 80)
                {
                    RewardIndex = 12;
                }
            }


            return RewardIndex;
        }

        /// <summary>
        /// Inverse of DoesThisLevelHaveASpecialTargetReward: the table holds one-based town
        /// numbers, and the final step makes them zero-based. Example: index 5 gives town 5 and
        /// wave 1, returned as TownID 4, which maps forward to slot 30 and back to index 5.
        /// </summary>
        internal static void GetRewardToLevel(int RewardIndex, out int TownID, out int Wave)
        {
            // An index outside 0 to 12 keeps these defaults, so the caller receives TownID -1 and
            // Wave -1.
            TownID = 0;
            Wave = -1;

            if(RewardIndex == 0)
            {
                TownID = 5;
                Wave = 0;
            }
            if (RewardIndex == 1)
            {
                TownID = 10;
                Wave = 0;
            }
            if (RewardIndex == 2)
            {
                TownID = 15;
                Wave = 0;
            }
            if (RewardIndex == 3)
            {
                TownID = 20;
                Wave = 0;
            }
            if (RewardIndex == 4)
            {
                TownID = 25;
                Wave = 0;
            }
            if (RewardIndex == 5)
            {
                TownID = 5;
                Wave = 1;
            }
            if (RewardIndex == 6)
            {
                TownID = 10;
                Wave = 1;
            }
            if (RewardIndex == 7)
            {
                TownID = 15;
                Wave = 1;
            }
            if (RewardIndex == 8)
            {
                TownID = 20;
                Wave = 1;
            }
            if (RewardIndex == 9)
            {
                TownID = 25;
                Wave = 1;
            }
            if (RewardIndex == 10)
            {
                TownID = 10;
                Wave = 2;
            }
            if (RewardIndex == 11)
            {
                TownID = 20;
                Wave = 2;
            }
            if (RewardIndex == 12)
            {
                TownID = 5;
                Wave = 3;
            }

            TownID = TownID - 1;
        }

        /// <summary>
        /// Clears every reward output except AdditionalStminaNibblets, then sets only a boat and a
        /// stamina amount. For an index outside 0 to 12, stamina stays as the caller passed it and
        /// the boat stays None.
        /// </summary>
        internal static void GetRewardIndexToReward(int RewardIndex, ref BoatType boattypeforseabattle, ref Weapon weaponforlandbattle, 
            ref HEROTYPE Heroforlandbattle, ref int HeroStones, ref int PetTokens, ref PETTYPE pettype, ref int AdditionalStminaNibblets)
        {
            boattypeforseabattle = BoatType.None;
            weaponforlandbattle = Weapon.None;
            Heroforlandbattle = HEROTYPE.None;
            pettype = PETTYPE.None;
            PetTokens = 0;
            HeroStones = 0;

            if(RewardIndex == 0)
            {
                boattypeforseabattle = BoatType.SecondBoat;
                AdditionalStminaNibblets = 5;
            }
            if (RewardIndex == 1)
            {
                boattypeforseabattle = BoatType.ThirdBoat;
                AdditionalStminaNibblets = 4;
            }
            if (RewardIndex == 2)
            {
                boattypeforseabattle = BoatType.FourthBoat;
                AdditionalStminaNibblets = 4;
            }
            if (RewardIndex == 3)
            {
                boattypeforseabattle = BoatType.FifthBoat;
                AdditionalStminaNibblets = 2;
            }
            if (RewardIndex == 4)
            {
                boattypeforseabattle = BoatType.SixthBoat;
                AdditionalStminaNibblets = 2;
            }
            if (RewardIndex == 5)
            {
                boattypeforseabattle = BoatType.SeventhBoat;
                AdditionalStminaNibblets = 2;
            }
            if (RewardIndex == 6)
            {
                boattypeforseabattle = BoatType.EightBoat;
                AdditionalStminaNibblets = 5;
            }
            if (RewardIndex == 7)
            {
                boattypeforseabattle = BoatType.NinthBoat;
                AdditionalStminaNibblets = 2;
            }
            if (RewardIndex == 8)
            {
                boattypeforseabattle = BoatType.TenthBoat;
                AdditionalStminaNibblets = 2;
            }
            if (RewardIndex == 9)
            {
                boattypeforseabattle = BoatType.EleventhBoat;
                AdditionalStminaNibblets = 2;
            }
            if (RewardIndex == 10)
            {
                boattypeforseabattle = BoatType.TwelfthBoat;
                AdditionalStminaNibblets = 2;
            }
            if (RewardIndex == 11)
            {
                boattypeforseabattle = BoatType.ThirteenthBoat_Hydra;
                AdditionalStminaNibblets = 2;
            }
            if (RewardIndex == 12)
            {
                boattypeforseabattle = BoatType.FourteenthBoat_Griffin;
                AdditionalStminaNibblets = 2;
            }
        }

        /// <summary>
        /// The texture is always the boat sprite sheet, and an unknown index falls back to index
        /// 0's rectangle.
        /// </summary>
        internal static Rectangle GetRewardIconRect(int RewardIndex, ref Texture2D texture)
        {
            Rectangle rectangle = new Rectangle(0, 0, 33, 28);
            texture = AssetContainer.BoatSpriteSheet;

            if (RewardIndex == 0)
            {
                rectangle = new Rectangle(0, 0, 33, 28);
            }
            if (RewardIndex == 1)
            {
                rectangle = new Rectangle(34, 0, 39, 28);
            }
            if (RewardIndex == 2)
            {
                rectangle = new Rectangle(74, 0, 35, 28);
            }
            if (RewardIndex == 3)
            {
                rectangle = new Rectangle(110, 0, 34, 28);
            }
            if (RewardIndex == 4)
            {
                rectangle = new Rectangle(146, 0, 34, 31);
            }
            if (RewardIndex == 5)
            {
                rectangle = new Rectangle(181, 0, 37, 29);
            }
            if (RewardIndex == 6)
            {
                rectangle = new Rectangle(219, 0, 72, 28);
            }
            if (RewardIndex == 7)
            {
                rectangle = new Rectangle(292, 0, 41, 28);
            }
            if (RewardIndex == 8)
            {
                rectangle = new Rectangle(334, 0, 46, 32);
            }
            if (RewardIndex == 9)
            {
                rectangle = new Rectangle(381, 0, 44, 32);
            }
            // Indices 10 to 12 are not in left-to-right order on the sheet: 10 sits at x 511,
            // after 11 at 426 and 12 at 466.
            if (RewardIndex == 10)
            {
                rectangle = new Rectangle(511, 0, 58, 27);
            }
            if (RewardIndex == 11)
            {
                rectangle = new Rectangle(426, 0, 39, 29);
            }
            if (RewardIndex == 12)
            {
                rectangle = new Rectangle(466, 0, 44, 31);
            }



            return rectangle;
        }

    }
}

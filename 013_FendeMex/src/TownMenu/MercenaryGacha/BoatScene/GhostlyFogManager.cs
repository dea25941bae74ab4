/*
 * Holds two helpers for the mercenary scenes. The first is a fog manager that owns a list of
 * GhostlyFog objects and forwards update, pre-draw and draw calls to each one in list order. The
 * second, MercenaryTextData, is a static helper that picks localized lines. It maps a first-use
 * index to a cleared message, and it picks a boat intro line through a repeat-limiting randomizer
 * kept in a static field.
 */
using SEngine;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Localization = SEngine.Localization;

namespace FendeMex.TownMenu.MercenaryGacha.BoatScene
{
    /// <summary>
    /// This GameObject subclass is driven only through the manager's three per-frame calls.
    /// </summary>
    class GhostlyFog: GameObject
    {
        public GhostlyFog()
        { 
            
        }
        public void UpdateGhostlyFog( float DeltaTime)
        {
            
        }
        public void PreDrawGhostlyFog( SpriteBatch pointspritebatch)
        {
        }
        public void DrawGhhostlyFog( SpriteBatch pointspritebatch)
        {
            
            
        }
    }

    class GhostlyFogManager
    {
        List<GhostlyFog> ghostlyfoglist;
        public GhostlyFogManager()
        {
            // The list starts with one fog, and any added entries would be updated and drawn in
            // insertion order.
            ghostlyfoglist = new List<GhostlyFog>();
            var ghostyfog = new GhostlyFog();
            ghostlyfoglist.Add(ghostyfog);

        }
        public void UpdateGhostlyFogManager( float DeltaTime)
        {
            for (int i = 0; i < ghostlyfoglist.Count; i++)
            {
                ghostlyfoglist[i].UpdateGhostlyFog(DeltaTime);
            }
        }
        /// <summary>
        /// Pre-draw runs as its own pass, separate from DrawGhostlyFogManager, so the caller
        /// chooses when each pass happens.
        /// </summary>
        public void PreDrawGhostlyFogManager(SpriteBatch pointspritebatch)
        {
            for (int i = 0; i < ghostlyfoglist.Count; i++)
            {
                ghostlyfoglist[i].PreDrawGhostlyFog(pointspritebatch);
            }
        }

        public void DrawGhostlyFogManager( SpriteBatch pointspritebatch)
        {
            for (int i = 0; i < ghostlyfoglist.Count; i++)
            {
                ghostlyfoglist[i].DrawGhhostlyFog(pointspritebatch);
            }
        }
    }


    class MercenaryTextData
    {
        /// <summary>
        /// The randomizer is created on the first GetTextForBoatIntro call and reused after that,
        /// so repeat limiting spans every call for the run.
        /// </summary>
        static SEngine.Objects.RandomizeRepeatLimiter randomizerForText;

        
        /// <summary>
        /// Index 0 and any index outside 1 to 4 return the item-cleared text. Indexes 1 to 4
        /// replace it with the hero, hero-or-weapon, resource and potion texts.
        /// </summary>
        internal static string GetMainStringForDaldaniaFirstUse( int TextIndex)
        {
            string ReqString;
            // This is the default that each later branch overwrites.
            ReqString = Localization.Localization.GetText(Localization.ID.DaldaniaItemFirstCleared);
            if (TextIndex == 1)
            {
                ReqString = Localization.Localization.GetText(Localization.ID.DaldaniaHeroFirstCleared);
            }
            else if (TextIndex == 2 )
            {
                ReqString = Localization.Localization.GetText(Localization.ID.DaldaniaHeroOrWeaponFirstCleared);
            }
            else if(TextIndex == 3)
            {
                ReqString = Localization.Localization.GetText(Localization.ID.DaldaniaResourceFirstCleared);
            }
            else if (TextIndex == 4)
            {
                ReqString = Localization.Localization.GetText(Localization.ID.DaldaniaPotionFirstCleared);
            }
            

            return ReqString;
        }
        internal static string GetTextForBoatIntro()
        {
            if (randomizerForText == null)
            {
                randomizerForText = new SEngine.Objects.RandomizeRepeatLimiter(20, 20);
            }
            // If the randomizer gives an index with no case, this value is returned, so callers
            // get a single space rather than null.
            string text = " ";

            // This uses the game's shared Game1.Rnd, so each pick here advances the same random
            // sequence as other users of it.
            var RandomIndex = randomizerForText.GetNextIndex(Game1.Rnd);
            // Going by the IDs, cases 6 to 13 are Daldania lines and cases 14 to 20 are Harold
            // lines.
            switch (RandomIndex)
            {
                case 0:
                    text = Localization.Localization.GetText(Localization.ID.MercChant_TapDark);
                    break;
                case 1:
                    text = Localization.Localization.GetText(Localization.ID.MercChant_BarrysFreeRun);
                    break;
                case 2:
                    text = Localization.Localization.GetText(Localization.ID.MercChant_TryItOut);
                    break;
                case 3:
                    text = Localization.Localization.GetText(Localization.ID.MercChant_RunItBack);
                    break;
                case 4:
                    text = Localization.Localization.GetText(Localization.ID.MercChant_DaldaniaDarkMercInfo);
                    break;
                case 5:
                    text = Localization.Localization.GetText(Localization.ID.MercChant_HaroldDarkMercInfo);
                    break;
                case 6:
                    text = Localization.Localization.GetText(Localization.ID.MercChant_DaldaniaInfo1);
                    break;
                case 7:
                    text = Localization.Localization.GetText(Localization.ID.MercChant_DaldaniaInfo2);
                    break;
                case 8:
                    text = Localization.Localization.GetText(Localization.ID.MercChant_DaldaniaInfo3);
                    break;
                case 9:
                    text = Localization.Localization.GetText(Localization.ID.MercChant_DaldaniaInfo4);
                    break;
                case 10:
                    text = Localization.Localization.GetText(Localization.ID.MercChant_DaldaniaPitch1);
                    break;
                case 11:
                    text = Localization.Localization.GetText(Localization.ID.MercChant_DaldaniaPitch2);
                    break;
                case 12:
                    text = Localization.Localization.GetText(Localization.ID.MercChant_DaldaniaPitch3);
                    break;
                case 13:
                    text = Localization.Localization.GetText(Localization.ID.MercChant_DaldaniaPitch4);
                    break;
                case 14:
                    text = Localization.Localization.GetText(Localization.ID.MercChant_HaroldInfo1);
                    break;
                case 15:
                    text = Localization.Localization.GetText(Localization.ID.MercChant_HaroldInfo2);
                    break;
                case 16:
                    text = Localization.Localization.GetText(Localization.ID.MercChant_HaroldInfo3);
                    break;
                case 17:
                    text = Localization.Localization.GetText(Localization.ID.MercChant_HaroldInfo4);
                    break;
                case 18:
                    text = Localization.Localization.GetText(Localization.ID.MercChant_HaroldPitch1);
                    break;
                case 19:
                    text = Localization.Localization.GetText(Localization.ID.MercChant_HaroldPitch2);
                    break;
                case 20:
                    text = Localization.Localization.GetText(Localization.ID.MercChant_HaroldPitch3);
                    break;
            }
            return text;
        }

    }
}

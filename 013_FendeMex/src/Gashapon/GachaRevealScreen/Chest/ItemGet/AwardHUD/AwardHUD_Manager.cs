/*
 * Builds the award panel for one gacha result: a column of labelled HUD pieces and an OK button.
 * The constructor turns the GachaPair into a list of text and piece-type pairs, chosen by gacha
 * type, and makes one HUD_Piece per entry with its list index. Each update advances every piece
 * and enables the OK button once the last piece's lerp is done. It reports whether OK was pressed
 * and exposes half of the first piece's horizontal offset as SlideOffset. HUDPieceDataPair carries
 * each label and holds the colour table for every piece type.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using FendeMex.Gashapon.GachaRevealScreen.AwardHUD;
using FendeMex.Gashapon.BlackHandGachaGenerator;
using FendeMex.GenericUI;
using FendeMex.BeachBattle.BattleSimulator;
using FendeMex.GenericUI.UIData;
using FendeMex.HeroInfo;
using FendeMex.LootUsage;
using FendeMex.Weapons;


namespace FendeMex.Gashapon.GachaRevealScreen.Chest.ItemGet.AwardHUD
{
    class AwardHUD_Manager
    {

        /// <summary>
        /// One piece per entry from GetStringsForHUDPieces, in the same order, each built with its
        /// list index.
        /// </summary>
        List<HUD_Piece> hudpieces;

       
        
        /// <summary>
        /// Only X is ever written, as half of the first piece's X offset; Y stays at zero from the
        /// constructor.
        /// </summary>
        public Vector2 SlideOffset;
        /// <summary>
        /// Stays false until the first update, so nothing is drawn before the panel has been
        /// updated once.
        /// </summary>
        bool Active;
        /// <summary>
        /// Added to the caller's offset for every piece, but not for the OK button.
        /// </summary>
        Vector2 VerticalStartPoint;

        Award_OKButton awardOKButton;



        public AwardHUD_Manager(GachaPair gachapair)
        {
            // Makes the first update skip polling the OK button.
            this.HasUpdated = false;
            this.awardOKButton = new Award_OKButton();
            this.Active = false;
            this.SlideOffset = Vector2.Zero;

            List<HUDPieceDataPair> hudstrings = this.GetStringsForHUDPieces(gachapair);

            this.hudpieces = new List<HUD_Piece>();

            for (int i = 0; i < hudstrings.Count; i++)
            {
                // Passes the index i, so each piece knows its position in the column.
                HUD_Piece hudpiece = new HUD_Piece(hudstrings[i], i);

                this.hudpieces.Add(hudpiece);
            }

            this.VerticalStartPoint = new Vector2(0, 200);


        }

        public void StartLerpyExit()
        {
            for (int i = 0; i < this.hudpieces.Count; i++)
            { 
                // Each piece gets its own index, as in the constructor.
                this.hudpieces[i].StartLerpyExit(i);
            }
        }

        /// <summary>
        /// The first and last pieces are both read, so this expects at least one piece. Returns
        /// true only when the OK button reports a press, and never on the first call.
        /// </summary>
        public bool UpdateAwardHUD_Manager(float DeltaTime,Player player)
        {
            this.Active = true;
            
            for (int i = 0; i < this.hudpieces.Count; i++)
            {
                this.hudpieces[i].UpdateHUD_Piece(DeltaTime);
            }

            // The OK button waits for the last piece to finish its lerp. Once set here, this
            // method never turns it off again.
            if (this.hudpieces[this.hudpieces.Count - 1].LerpIsDone)
            {
                this.awardOKButton.Active = true;
            }



            bool bOKButtonPressed = false;
            // The button is polled only from the second call on. The flag is set after the check,
            // so the first call always returns false.
            if (this.HasUpdated)
            {
                bOKButtonPressed = this.awardOKButton.UpdateAward_OKButton(DeltaTime, player, true);
            }
            this.HasUpdated = true;
            

            // Worked example: if the first piece's X offset is 100, SlideOffset.X becomes 50.
            this.SlideOffset.X = this.hudpieces[0].Offset.X * 0.5f;

            return bOKButtonPressed;
            
        }

        /// <summary>
        /// Declared here but read only in UpdateAwardHUD_Manager; see the constructor.
        /// </summary>
        bool HasUpdated;

        public void DRawAwardHUD_Manager(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            if (Active)
            {
                
                for (int i = 0; i < this.hudpieces.Count; i++)
                {
                    // Each piece gets the same base point; any vertical spacing between pieces is
                    // left to HUD_Piece.
                    this.hudpieces[i].DrawHUD_Piece(pointspritebatch, this.VerticalStartPoint + Offset);
                  
                }

                // The button gets the raw offset without VerticalStartPoint.
                this.awardOKButton.DrawAward_OKButton(pointspritebatch, Offset);
            }
            
        }

        /// <summary>
        /// Builds the ordered labels for the HUD, where the list order becomes the piece index. The
        /// numbers passed to GetText are localization ids. A gacha type matching no branch returns
        /// an empty list.
        /// </summary>
        private List<HUDPieceDataPair> GetStringsForHUDPieces(GachaPair gachapair)
        {

            
            
             
            List<HUDPieceDataPair> retVal = new List<HUDPieceDataPair>();


            
            HUDPieceDataPair hudpair;


            GACHATYPE type = gachapair.GetGachaType();

            // This test runs first, so any pair whose loottype is Gold takes the gold layout even
            // if its type is Resource.
            if (type == GACHATYPE.Gold || gachapair.loottype == LootType.Gold)
            {


                hudpair = new HUDPieceDataPair( SEngine.Localization.Localization.GetText(411), HUDPIECTYPE.GoldHeading);
                retVal.Add(hudpair);

                // Shows the count with an "x " prefix; for a count of 25 the label is "x 25".
                hudpair = new HUDPieceDataPair("x " + gachapair.CountOrIndex.ToString(), HUDPIECTYPE.GoldCount);
                retVal.Add(hudpair);


            }
            else if (type == GACHATYPE.Hero)
            {
                // A negative HSo selects the new-hero layout with stats. Zero or above selects the
                // duplicate layout with souls. ItemGFX starts its soul spinner only when HSo is
                // above zero.
                if (gachapair.HSo < 0)
                {
                    hudpair = new HUDPieceDataPair(SEngine.Localization.Localization.GetText(410), HUDPIECTYPE.HeroHeading);
                    retVal.Add(hudpair);

                    // For heroes, CountOrIndex is the hero type, not a count.
                    hudpair = new HUDPieceDataPair(FendeMex.HeroInfo.HeroNames.GetHeroTypeToString((FendeMex.HeroInfo.HEROTYPE)gachapair.CountOrIndex), HUDPIECTYPE.HeroName);
                    retVal.Add(hudpair);

                    HeroInfoPack heroinfopack = FendeMex.HeroInfo.HeroData.GetHeroInfo((FendeMex.HeroInfo.HEROTYPE)gachapair.CountOrIndex);
                    // The stats come from the hero at the pair's level and evolution. The int
                    // casts below drop any fraction, so 12.9 is shown as 12.
                    GenericAttackUnit genericattackunit = FendeMex.HeroInfo.HeroData.GetThisHero((FendeMex.HeroInfo.HEROTYPE)gachapair.CountOrIndex, gachapair.Weapon_Or_Hero_Or_Pet_Level, gachapair.Evolution_OrPetTokenCount);
                    hudpair = new HUDPieceDataPair(SEngine.Localization.Localization.GetText(2620) + ((int)genericattackunit.AttackDmg).ToString(), HUDPIECTYPE.Stat_Damage);
                    retVal.Add(hudpair);

                    hudpair = new HUDPieceDataPair(SEngine.Localization.Localization.GetText(2621) + ((int)genericattackunit.Evade).ToString(), HUDPIECTYPE.Stat_Eva);
                    retVal.Add(hudpair);

                    hudpair = new HUDPieceDataPair(SEngine.Localization.Localization.GetText(2622) + ((int)genericattackunit.Critical).ToString(), HUDPIECTYPE.Stat_Crit);
                    retVal.Add(hudpair);
                }
                else
                {
                    // The duplicate layout has four entries: the souls heading, the duplicate
                    // notice, the hero name, and the soul count.
                    hudpair = new HUDPieceDataPair(SEngine.Localization.Localization.GetText(420), HUDPIECTYPE.HeroSoulsHeading);
                    retVal.Add(hudpair);

                    hudpair = new HUDPieceDataPair(SEngine.Localization.Localization.GetText(427), HUDPIECTYPE.HeroDuplicate);
                    retVal.Add(hudpair);

                    hudpair = new HUDPieceDataPair(FendeMex.HeroInfo.HeroNames.GetHeroTypeToString((FendeMex.HeroInfo.HEROTYPE)gachapair.CountOrIndex), HUDPIECTYPE.HeroName);
                    retVal.Add(hudpair);

                    // This reuses the heading text, followed by a space and the HSo value.
                    hudpair = new HUDPieceDataPair(SEngine.Localization.Localization.GetText(420) + " " + gachapair.HSo.ToString(), HUDPIECTYPE.HeroSouls);
                    retVal.Add(hudpair);
                }

               
            }
            else if (gachapair.GetGachaType() == GACHATYPE.Resource)
            {
                // The heading is the loot type's own name, not a fixed localized id.
                hudpair = new HUDPieceDataPair(LootTypes.GetLootTypeToString(gachapair.loottype), HUDPIECTYPE.ResourceHeading);
                retVal.Add(hudpair);


              

                // Each listed resource gets its own piece type so it can take its own colours. The
                // label is always "x " plus the count.
                switch (gachapair.loottype)
                {
                    case LootType.Wood:
                        hudpair = new HUDPieceDataPair("x " + gachapair.CountOrIndex, HUDPIECTYPE.WoodCount);
                    break;

                    case LootType.Nails:
                        hudpair = new HUDPieceDataPair("x " + gachapair.CountOrIndex, HUDPIECTYPE.NailsCount);
                    break;

                    case LootType.Cloth:
                        hudpair = new HUDPieceDataPair("x " + gachapair.CountOrIndex, HUDPIECTYPE.ClothCount);
                    break;

                    case LootType.Rope:
                        hudpair = new HUDPieceDataPair("x " + gachapair.CountOrIndex, HUDPIECTYPE.RopeCount);
                    break;

                    default:
                    break;
                }

                
                retVal.Add(hudpair);



            }
            else if (gachapair.GetGachaType() == GACHATYPE.Weapon)
            {
               
                    hudpair = new HUDPieceDataPair(SEngine.Localization.Localization.GetText(409), HUDPIECTYPE.WepoanHeading);
                    retVal.Add(hudpair);

                    // Here CountOrIndex is the weapon id, and the stats come from getWeaponPower
                    // at the pair's level.
                    hudpair = new HUDPieceDataPair(WeaponData.GetWeaponName((Weapon)gachapair.CountOrIndex), HUDPIECTYPE.WeaponName);
                    retVal.Add(hudpair);

                    GenericAttackUnit weapon = WeaponData.getWeaponPower((Weapon)gachapair.CountOrIndex, gachapair.Weapon_Or_Hero_Or_Pet_Level);

                    // Unlike the hero branch, these stats are printed without an int cast.
                    hudpair = new HUDPieceDataPair(SEngine.Localization.Localization.GetText(2620) + weapon.AttackDmg.ToString(), HUDPIECTYPE.Stat_Damage);
                    retVal.Add(hudpair);

                    hudpair = new HUDPieceDataPair(SEngine.Localization.Localization.GetText(2621) + weapon.Evade.ToString(), HUDPIECTYPE.Stat_Eva);
                    retVal.Add(hudpair);

                    hudpair = new HUDPieceDataPair(SEngine.Localization.Localization.GetText(2622) + weapon.Critical.ToString(), HUDPIECTYPE.Stat_Crit);
                    retVal.Add(hudpair);


             
               


            }
            else if (gachapair.GetGachaType() == GACHATYPE.PremiumCurrency)
            {
                hudpair = new HUDPieceDataPair(SEngine.Localization.Localization.GetText(414), HUDPIECTYPE.PremiumHeading);
                retVal.Add(hudpair);

                hudpair = new HUDPieceDataPair("x " + gachapair.CountOrIndex.ToString(), HUDPIECTYPE.PremiumCount);
                retVal.Add(hudpair);

            }

            else if (gachapair.GetGachaType() == GACHATYPE.PetToken)
            {
                // The pet token heading reuses the PremiumHeading type, so it gets the premium
                // heading colours.
                hudpair = new HUDPieceDataPair(SEngine.Localization.Localization.GetText(423), HUDPIECTYPE.PremiumHeading);
                retVal.Add(hudpair);

                // The token count comes from Evolution_OrPetTokenCount, not from CountOrIndex.
                hudpair = new HUDPieceDataPair("x " + gachapair.Evolution_OrPetTokenCount.ToString(), HUDPIECTYPE.PetToken);
                retVal.Add(hudpair);

            }

            return retVal;
        }



    }

    /// <summary>
    /// Pairs one label with the piece type that selects its colours.
    /// </summary>
    class HUDPieceDataPair
    {


        public string Description;
        public HUDPIECTYPE hudpricetype;
       


        public HUDPieceDataPair(string _Description, HUDPIECTYPE _hudpricetype)
        {
            this.Description = _Description;
            this.hudpricetype = _hudpricetype;
           
        }


        /// <summary>
        /// Every branch assigns all three ref colours, so whatever the caller passed in is always
        /// overwritten. Colours are RGB with channels in 0 to 1. Any type not listed gets plain
        /// white for all three.
        /// </summary>
        internal static void GetColoursForHudPieceType(ref Vector3 FrameColour, ref Vector3 FrameMiddleColour, ref Vector3 MiddleColor, HUDPIECTYPE _hudpricetype)
        {
            // The hero heading and hero name share one purple set.
            if (_hudpricetype == HUDPIECTYPE.HeroHeading)
            {
                MiddleColor = new Vector3(0.77f, 0.4f, 0.9f);
                FrameColour = new Vector3(0.7f, 0.2f, 1.0f);
                FrameMiddleColour = new Vector3(0.2f, 0.12f, 0.25f);

            }




            else if (_hudpricetype == HUDPIECTYPE.HeroName)
            {
                MiddleColor = new Vector3(0.77f, 0.4f, 0.9f);
                FrameColour = new Vector3(0.7f, 0.2f, 1.0f);
                FrameMiddleColour = new Vector3(0.2f, 0.12f, 0.25f);

            }

            else if (_hudpricetype == HUDPIECTYPE.Stat_Damage)
            {

                // The three stat pieces share a gold frame and differ only in the middle colour:
                // red for damage, amber for crit, green for evade.
                MiddleColor = new Vector3(0.67f, 0.14f, 0.14f);
                FrameColour = new Vector3(0.85f, 0.7f, 0.4f);
                FrameMiddleColour = new Vector3(0.2f, 0.18f, 0.14f);

            }
            else if (_hudpricetype == HUDPIECTYPE.Stat_Crit)
            {

                MiddleColor = new Vector3(0.80f, 0.57f, 0.20f);
                FrameColour = new Vector3(0.85f, 0.7f, 0.4f);
                FrameMiddleColour = new Vector3(0.2f, 0.18f, 0.14f);

            }

            else if (_hudpricetype == HUDPIECTYPE.Stat_Eva)
            {

                MiddleColor = new Vector3(0.14f, 0.67f, 0.14f);
                FrameColour = new Vector3(0.85f, 0.7f, 0.4f);
                FrameMiddleColour = new Vector3(0.2f, 0.18f, 0.14f);

            }

               


            else if (_hudpricetype == HUDPIECTYPE.WeaponName)
            {
                // The weapon name and weapon heading share one orange set.
                MiddleColor = new Vector3(1, 0.7f, 0.3f);
                FrameColour = new Vector3(1, 0.7f, 0.3f);
                FrameMiddleColour = new Vector3(0.47f, 0.24f, 0);

            }

            else if (_hudpricetype == HUDPIECTYPE.WepoanHeading)
            {
                MiddleColor = new Vector3(1, 0.7f, 0.3f);
                FrameColour = new Vector3(1, 0.7f, 0.3f);
                FrameMiddleColour = new Vector3(0.47f, 0.24f, 0);

            }

            else if (_hudpricetype == HUDPIECTYPE.ResourceHeading)
            {
                MiddleColor = new Vector3(0.23f, 0.65f, 1);
                FrameColour = new Vector3(0.23f, 0.65f, 1);
                FrameMiddleColour = new Vector3(0.05f, 0.27f, 0.46f);
            }

            else if (_hudpricetype == HUDPIECTYPE.NailsCount)
            {

                // The count pieces for resources, gold, premium and pet tokens share this brown
                // middle with a white frame.
                MiddleColor = new Vector3(0.7f, 0.5f, 0.24f);
                FrameColour = new Vector3(1, 1, 1);
                FrameMiddleColour = new Vector3(0.2f, 0.18f, 0.14f);
            }
            else if (_hudpricetype == HUDPIECTYPE.WoodCount)
            {
                MiddleColor = new Vector3(0.7f, 0.5f, 0.24f);
                FrameColour = new Vector3(1, 1, 1);
                FrameMiddleColour = new Vector3(0.2f, 0.18f, 0.14f);
            }
            else if (_hudpricetype == HUDPIECTYPE.ClothCount)
            {
                MiddleColor = new Vector3(0.7f, 0.5f, 0.24f);
                FrameColour = new Vector3(1, 1, 1);
                FrameMiddleColour = new Vector3(0.2f, 0.18f, 0.14f);
            }
            else if (_hudpricetype == HUDPIECTYPE.RopeCount)
            {
                MiddleColor = new Vector3(0.7f, 0.5f, 0.24f);
                FrameColour = new Vector3(1, 1, 1);
                FrameMiddleColour = new Vector3(0.2f, 0.18f, 0.14f);
            }


            else if (_hudpricetype == HUDPIECTYPE.GoldHeading)
            {
                MiddleColor = new Vector3(1, 0.9f, 0);
                FrameColour = new Vector3(1, 0.9f, 0);
                FrameMiddleColour = new Vector3(0.5f, 0.4f, 0);
            }


            else if (_hudpricetype == HUDPIECTYPE.GoldCount)
            {
                MiddleColor = new Vector3(0.7f, 0.5f, 0.24f);
                FrameColour = new Vector3(1, 1, 1);
                FrameMiddleColour = new Vector3(0.2f, 0.18f, 0.14f);
            }

            else if (_hudpricetype == HUDPIECTYPE.PremiumHeading)
            {
                MiddleColor = new Vector3(1, 0.9f, 0);
                FrameColour = new Vector3(1, 0.9f, 0);
                FrameMiddleColour = new Vector3(0.5f, 0.4f, 0);
            }


            else if (_hudpricetype == HUDPIECTYPE.PremiumCount)
            {
                MiddleColor = new Vector3(0.7f, 0.5f, 0.24f);
                FrameColour = new Vector3(1, 1, 1);
                FrameMiddleColour = new Vector3(0.2f, 0.18f, 0.14f);
            }

            else if (_hudpricetype == HUDPIECTYPE.PetToken)
            {
                MiddleColor = new Vector3(0.7f, 0.5f, 0.24f);
                FrameColour = new Vector3(1, 1, 1);
                FrameMiddleColour = new Vector3(0.2f, 0.18f, 0.14f);
            }



            else if (_hudpricetype == HUDPIECTYPE.HeroSoulsHeading)
            {
                // Worked example: 130/255, 198/255 and 248/255 come to about 0.51, 0.78 and 0.97.
                MiddleColor = new Vector3(130 / 255f, 198 / 255f, 248 / 255f);
                FrameColour = new Vector3(130 / 255f, 198 / 255f, 248 / 255f);
                FrameMiddleColour = GenericUI.ColourData.HeroSoulBlue * 0.3f;
            }



            else if (_hudpricetype == HUDPIECTYPE.HeroDuplicate)
            {
                // This is the hero heading purple set scaled by 0.7, a dimmer version of it.
                MiddleColor = new Vector3(0.77f, 0.4f, 0.9f ) * 0.7f;
                FrameColour = new Vector3(0.7f, 0.2f, 1.0f) * 0.7f;
                FrameMiddleColour = new Vector3(0.2f, 0.12f, 0.25f ) * 0.7f;

            }

            else if (_hudpricetype == HUDPIECTYPE.HeroSouls)
            {
                // All three colours come from HeroSoulBlue at strengths 0.8, 1 and 0.3.
                MiddleColor = GenericUI.ColourData.HeroSoulBlue * 0.8f;
                FrameColour = GenericUI.ColourData.HeroSoulBlue * 1;
                FrameMiddleColour = GenericUI.ColourData.HeroSoulBlue * 0.3f;


            }

            else
            {
                MiddleColor = new Vector3(1, 1, 1);
                FrameColour = new Vector3(1, 1, 1);
                FrameMiddleColour = new Vector3(1, 1, 1);


            }
}
    }

}

/*
 * Builds and draws the two text lines on a gacha mini frame: a grey heading above the image and a
 * gold line below it that shows "?????" until the reveal. Either constructor picks the heading and
 * the hidden reveal text from the drawn prize, then shrinks the gold line if the reveal text is
 * too wide. RevealActivated replaces the placeholder with the prize text and may also replace the
 * heading. UpdateMiniFrameTextHandler advances both lines' fades, and DrawMiniFrameTextHandler
 * draws them relative to the parent frame.
 */
using SEngine;
using Microsoft.Xna.Framework;
using FendeMex.GenericUI;
using FendeMex.LootUsage;
using FendeMex.Gashapon.BlackHandGachaGenerator;
using FendeMex.HeroInfo;
using SEngine.Particles;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Objects;
using SEngine.Localization;
using FendeMex.Weapons;
using FendeMex.Gashapon.GachaRevealScreen.Spinner;
using FendeMex.TownMenu;
using FendeMex.Pets.InGame;
using FendeMex.Pets.InGame.PetDataStuff;
using FendeMex.Gashapon.Spinner;
using FendeMex.Gashapon.GachaRevealScreen;
using FendeMex.Audio;


namespace FendeMex.Gashapon
{
    /// <summary>
    /// The object itself holds the heading's scale, colour, alpha and position, and GoldText holds
    /// the same for the lower line.
    /// </summary>
    class MiniFrameTextHandler : GameObject
    {
        string TopString;
        string BasString;
        GameObject GoldText;
        /// <summary>
        /// Text the lower line switches to on reveal; it stays " " when no case below fills it.
        /// </summary>
        string RevealString;
        bool IsForIAP;
        string TopRevealstring;
        /// <summary>
        /// Set only for land battle prizes, so that RevealActivated replaces the heading with
        /// TopRevealstring.
        /// </summary>
        bool WillFlipTop;
        /// <summary>
        /// Builds the text from a GachaPair; only weapon and hero pairs get a readable prize, and
        /// any other type gets "?" as heading with a blank reveal. SetUpBaseOne runs first because
        /// ClampStringLength reads GoldText, which SetUpBaseOne creates.
        /// </summary>
        public MiniFrameTextHandler(GachaPair gc)
        {
            RevealString = " ";
            SetUpBaseOne();

            GACHATYPE gachatype = gc.GetGachaType();
            
            switch (gachatype)
            {
                case GACHATYPE.Weapon:
                    TopString = "WEAPON";
                    RevealString = WeaponData.GetWeaponName((Weapon)gc.CountOrIndex);
                    break;

                case GACHATYPE.Hero:
                    TopString = "HERO";
                    RevealString = HeroNames.GetHeroTypeToString((HEROTYPE)gc.CountOrIndex);
                    // A hero pair with a positive HSo count shows that count instead of the hero
                    // name, for example "X 3".
                    if (gc.HSo > 0)
                    {
                        RevealString = "X " + gc.HSo.ToString();
                    }
                    break;

                default:
                    TopString = "?";
                    break;
            }

            ClampStringLength();

        }

        /// <summary>
        /// The first switch chooses the heading, and the second chooses the reveal text, in some
        /// cases rewriting the heading as well. Categories not listed in the first switch, such as
        /// Gold, keep text 411.
        /// </summary>
        public MiniFrameTextHandler(GashaponCategories gachaponCategory, GashaponCalculator.GachaGen gachagen)
        {
            IsForIAP = false;
            RevealString = " ";
            TopString = Localization.GetText(411);
            switch(gachaponCategory)
            {
                case GashaponCategories.LootDrop:
                    TopString = Localization.GetText(1482);
                    break;
                  
                case GashaponCategories.Recruits:
                    TopString = Localization.GetText(417);
                    break;

                case GashaponCategories.Weapons:
                    TopString = Localization.GetText(409);
                    break;

                case GashaponCategories.PC:
                    TopString = Localization.GetText(414);
                    break;
                
                case GashaponCategories.PVPBattle:
                    TopString = Localization.GetText(415);
                    break;
                
                // Land battle prizes reveal a second heading. When recruits were drawn, the local
                // category is switched to Recruits, so the second switch formats them as recruits
                // and the heading flips to text 417 on reveal.
                case GashaponCategories.LandBattle_HeroeAndPets:
                    TopString = Localization.GetText(416);
                    WillFlipTop = true;
                    if (gachagen.RecruitCount > 0)
                    {

                        gachaponCategory = GashaponCategories.Recruits;
                        TopRevealstring = Localization.GetText(417);
                    }
                    else
                    {
                        gachaponCategory = GashaponCategories.LandBattle_HeroeAndPets;
                    }

                    break;
            }

            // Creates GoldText and sets BasString to the placeholder; it does not touch TopString,
            // so the heading chosen above survives.
            SetUpBaseOne();


            switch(gachaponCategory)
            {

                case GashaponCategories.Gold:
                    RevealString = "x " + gachagen.MoneyCount.ToString();
                    break;
                    
                case GashaponCategories.Recruits:
                    RevealString = "x " + gachagen.RecruitCount.ToString();
                    // A recruit draw that carries a weapon shows the weapon heading and name
                    // instead of the count. It records the weapon in HeroActiveSpecialsData when
                    // the purple flag for weapons is on; otherwise the recruits flag is recorded
                    // the same way.
                    if (gachagen.GiveWeapon)
                    {
                        TopString = Localization.GetText(409);
                        RevealString = WeaponData.GetWeaponName(gachagen.FoundWeapon) ?? "";
                        if (HeroActiveSpecialsData.DrawPurpleOnWeaponCollection)
                        {
                            HeroActiveSpecialsData.GotWeaponInGacha = true;
                        }
                    }
                    else
                    {
                        if (HeroActiveSpecialsData.DrawPurpleOnRecruitsCollection)
                        {
                            HeroActiveSpecialsData.GotRecruitsInGacha = true;
                        }
                    }
                    break;
                
                case GashaponCategories.LootDrop:
                    // Hero souls show a count, pets reuse LootCount as the pet type index, and
                    // every other loot shows the count, a space, then the loot name.
                    if (gachagen.loottypedrop == LootType.heroSoul)
                    {
                        TopString = Localization.GetText(420);
                        RevealString = "x " + gachagen.LootCount.ToString();
                    }
                    else if (gachagen.loottypedrop == LootType.Pet)
                    {
                        TopString = Localization.GetText(418);
                        RevealString = PetData.GetPetNameToString((PETTYPE)gachagen.LootCount);
                    }
                    else
                    {
                        RevealString = gachagen.LootCount.ToString() + " " + LootTypes.GetLootTypeToString(gachagen.loottypedrop);
                    }
                    break;
                
                case GashaponCategories.Weapons:
                    RevealString = WeaponData.GetWeaponName(gachagen.FoundWeapon) ?? "";
                    break;
                
                case GashaponCategories.PC:
                    RevealString = gachagen.MoneyCount.ToString() ?? "";
                    break;
                
                // The resource name is appended directly after the count; a PVPDrop value without
                // a matching branch leaves only the count.
                case GashaponCategories.PVPBattle:
                    RevealString = gachagen.PVPDropCount.ToString() ?? "";
                    if (gachagen.pvpdrop == PVPDrop.Cloth)
                    {
                        RevealString += LootTypes.GetLootTypeToString(LootType.Cloth);
                    }
                    else if (gachagen.pvpdrop == PVPDrop.Gold)
                    {
                        RevealString += LootTypes.GetLootTypeToString(LootType.Gold);
                    }
                    else if (gachagen.pvpdrop == PVPDrop.Nails)
                    {
                        RevealString += LootTypes.GetLootTypeToString(LootType.Nails);
                    }
                    else if (gachagen.pvpdrop == PVPDrop.Rope)
                    {
                        RevealString += LootTypes.GetLootTypeToString(LootType.Rope);
                    }
                    else if (gachagen.pvpdrop == PVPDrop.Wood)
                    {
                        RevealString += LootTypes.GetLootTypeToString(LootType.Wood);
                    }
                    break;
                
                case GashaponCategories.LandBattle_HeroeAndPets:
                    // A hero takes precedence over a pet, and a hero stone shows its soul count
                    // under text 420 instead of the hero name.
                    if (gachagen.herofound != HEROTYPE.None)
                    {
                        RevealString = HeroNames.GetHeroTypeToString(gachagen.herofound) ?? "";
                        TopRevealstring = Localization.GetText(410);

                        if (gachagen.HeroIsHeroStone)
                        {
                            TopRevealstring = Localization.GetText(420);
                            RevealString = "x " + gachagen.Souls;
                        }
                    }
                    else if (gachagen.pettypefound != PETTYPE.None)
                    {
                        RevealString = PetData.GetPetNameToString(gachagen.pettypefound) + Localization.GetText(422);
                        TopRevealstring = Localization.GetText(423);
                    }
                    break;
            }

            ClampStringLength();

        }
        #region Setup and General
            private void SetUpBaseOne()
            {

                scale = 2f;
                this.SetAllColours(FendeMex.GenericUI.ColourData.GreyTextColour.X, FendeMex.GenericUI.ColourData.GreyTextColour.Y, FendeMex.GenericUI.ColourData.GreyTextColour.Z);
                this.SetAlpha(false, 0f, 0.6f, 0.6f);
                vLocation = new Vector2(0 , -45f * Sengine.ScreenRatioUpwardsMultiplier.Y);

                GoldText = new GameObject();
                GoldText.SetAllColours(ColourData.GoldTextColour.X, ColourData.GoldTextColour.Y, ColourData.GoldTextColour.Z);
                GoldText.SetAlpha(false, 0f, 0.6f, 0.6f);
                GoldText.scale = 2f;
                GoldText.vLocation = new Vector2(0, 50f * Sengine.ScreenRatioUpwardsMultiplier.Y);
        
            


            BasString = "?????";

            }

            /// <summary>
            /// Blanks both lines with spaces; a later RevealActivated still overwrites the lower
            /// line with RevealString.
            /// </summary>
            public void  ForceToPet()
            {
                TopString = "  ";
                BasString = "    ";
            }


            /// <summary>
            /// Fits the reveal text into a width of 37 using GoldText's current scale. For a string
            /// 30 wide at scale 2, 60 exceeds 37, so the scale becomes 37 × PixelScale / 60, about
            /// 0.62 × PixelScale, capped at 2. It measures RevealString rather than the
            /// placeholder, so the scale suits the text shown after the reveal.
            /// </summary>
            private void ClampStringLength()
            {

                Vector2 stringsize = SpringFontUtil.MeasureString(RevealString, FendeMex.AssetContainer.PixelFont);

                if (stringsize.X * GoldText.scale > 37)
                {
                    GoldText.scale = 37  * FendeMex.TownMenu.SceneData.PixelScale / (stringsize.X * GoldText.scale);

                    if (GoldText.scale > 2f)
                    {
                        GoldText.scale = 2f;
                    }
                }
            }
        #endregion

        #region things that affect this game object
        /// <summary>
        /// Starts a new alpha transition on both lines and replaces the placeholder with the prize
        /// text.
        /// </summary>
        public void RevealActivated()
        {
            SetAlpha(true, 0.1f, 0f, 1f);
            GoldText.SetAlpha(true, 0.1f, 0f, 1f);
            BasString = RevealString;
            
            if (WillFlipTop)
            {
                TopString = TopRevealstring;
            }
        }

        /// <summary>
        /// Enlarges the lines to scale 3 and makes them fully opaque; passing true keeps the gold
        /// line's clamped scale. IsForIAP also fixes the scale addition used at draw time at 1.
        /// </summary>
        public void SwicthScaleForIAP(bool DoNotSwitchLowerSting = false)
        {
            scale = 3f;
            if (!DoNotSwitchLowerSting)
            {
                GoldText.scale = 3f;
            }
            IsForIAP = true;
            this.SetAlpha(1f);
            GoldText.SetAlpha(1f);
        }
        #endregion


        /// <summary>
        /// Advances both lines' colour and alpha transitions each frame.
        /// </summary>
        public void UpdateMiniFrameTextHandler(float DeltaTime)
        {

            UpdateColours(DeltaTime);
            GoldText.UpdateColours(DeltaTime);

        }

        /// <summary>
        /// The third argument is added to each line's scale, so 0.5 draws a scale 2 line at 2.5.
        /// Both positions are offsets from ParentPosition.
        /// </summary>
        public void DrawMiniFrameTextHandler(SpriteBatch pointspritebatch, Vector2 ParentPosition, float AlphaToBeUsedAsScaleMultiplier)
        {

            if (IsForIAP)
            {
                AlphaToBeUsedAsScaleMultiplier = 1f;
            }

            TextFunctions.DrawJustifiedText(TopString, scale + AlphaToBeUsedAsScaleMultiplier * 1f, vLocation + ParentPosition, GetColour(), fAlpha, AssetContainer.PixelFont, pointspritebatch, false, true);
            TextFunctions.DrawJustifiedText(BasString, GoldText.scale + AlphaToBeUsedAsScaleMultiplier * 1f, GoldText.vLocation + ParentPosition, GoldText.GetColour(), GoldText.fAlpha, AssetContainer.PixelFont, pointspritebatch, false, false);


        }
    }
}

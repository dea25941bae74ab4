/*
 * Builds the description text for the info panel from the selected pet's state and lays it out as
 * a coloured paragraph. Unlocked pets get their name, stats from the pet power pack, and either a
 * max-level note or the tokens needed for the next level. Locked pets get notes based on premium
 * or event status and on how many tokens are still missing. With nothing selected, no paragraph is
 * created and drawing is skipped. Entries are joined with ~ characters.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Spring.Comms;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using FendeMex.Pets.InGame;
using SEngine.Text;
using Localization = SEngine.Localization;
using FendeMex.Pets.InGame.PetDataStuff;

namespace FendeMex.TownMenu.PotionTavern.PetUI.InfoTab
{
    class ParagraphTextManager
    {
        public ParagraphTeletext paragraph;
        Vector2 Pos;
        bool Active;

        //tempvars
        bool IsPremiumPet;
        bool IsEventOrPremiumPet;
        int tokensheldforthispet;

        public ParagraphTextManager(PETTYPE pettype, Player player, PetPanelStatues petpanelstate, bool TokensAreDrawing)
        {
            string text = "";
            IsPremiumPet = PetData.IsThisPetAPremiumPet(pettype);
            IsEventOrPremiumPet = PetData.IsThisPetAnEvent_OrPremiumPet(pettype);
            // For PETTYPE.None the token count keeps its default of 0 and the status array is
            // never indexed.
            if (pettype != PETTYPE.None)
            tokensheldforthispet = player.petinventory.petstatuses[(int)pettype].GetTokens(true);

            if (petpanelstate == PetPanelStatues.NothingSelected)
            {
                Active = false;
            }
            else
            {
                Active = true;
                if (petpanelstate == PetPanelStatues.UnlockedPetSelected)
                {
                    text += PetData.GetPetNameToString(pettype);
                    text += "~";

                    PetPowerPack powerpack = PetData.GetPetPower(pettype, player.petinventory.petstatuses[(int)pettype].GetEXPLevel(), player);
                    // Damage is shown multiplied by ten and truncated, so 0.75 becomes 7.
                    text += SEngine.Localization.Localization.GetText(719) + ": " + ((int)(powerpack.Damage * 10)).ToString();
                    text += "~";
                    text += SEngine.Localization.Localization.GetText(1596) + ": " + powerpack.AmmoCapcity.ToString();
                    text += "~";
                    // Reload time and rate of fire are truncated to one decimal. For example, 1.37
                    // times 10 is 13.7, cast to 13, then times 0.1 gives 1.3.
                    text += SEngine.Localization.Localization.GetText(1597) + ": " + ((int)(powerpack.ReleoadTime * 10) * 0.1f).ToString();
                    text += "~";
                    text += SEngine.Localization.Localization.GetText(1598) + ": " + ((int)(powerpack.RateOfFire * 10) * 0.1f).ToString();
                    text += "~";
                    if (player.petinventory.petstatuses[(int)pettype].IsAtMaxLevel())
                    {
                        text += SEngine.Localization.Localization.GetText(1599);
                    }
                    else
                    {
                        // Only reached when the pet is below max level; the token count is looked
                        // up from its current EXP level.
                        int tokens = PetData.GetTokns(player.petinventory.petstatuses[(int)pettype].GetEXPLevel());
                        text += string.Format(SEngine.Localization.Localization.GetText(1600), tokens); ;
                    }

                }
                else
                {
                    // Premium pets get a single note. Event pets get a note that depends on
                    // whether the player has a subscription.
                    if (IsEventOrPremiumPet)
                    {
                        if(IsPremiumPet)
                        {
                            text += SEngine.Localization.Localization.GetText(1602);
                            text += "~";
                        }
                        else
                        {
                            if (player.checkInSystem.GetSubscription())
                            {
                                text += "EVENT PET, YOUR SUBSCRIPTION IS ACTIVE, SO TOKENS FOR THIS PET CAN BE EARNED.";
                                text += "~";
                            }
                            else
                            {
                                text += SEngine.Localization.Localization.GetText(1604);
                            }
                            text += "~";
                        }
                        
                    }else
                    if (tokensheldforthispet == 0)
                    {
                        text += SEngine.Localization.Localization.GetText(1605);
                    }

                    if (!IsPremiumPet)
                    {
                        // Every non-premium locked pet, event pets included, shows the tokens
                        // still missing to reach level 0. With GetTokns(0) returning 10 and 3
                        // held, the value shown is 7.
                        int tokensToLvlUpTo0 = PetData.GetTokns(0);
                        text += string.Format(SEngine.Localization.Localization.GetText(1606), tokensToLvlUpTo0 - tokensheldforthispet);
                    }
                }
            }


            if (Active)
            {
                paragraph = new SEngine.Text.ParagraphTeletext(false);
                paragraph.SetUpParagraph(new Vector2(0, 80), 0, AssetContainer.RevisedPixelFont, 4 * SEngine.Sengine.UltraWideSreenDownardsMultiplier,
                    text, "XXXXXXXXXX", false, false, 2, 1);

                paragraph.AutoCompleteParagraph();

                paragraph.linemaker.SetAllColours(new Vector3(0.8f, 0.8f, 0.5f));

                // Y is 85, or 150 when the token counter is drawn so the text starts below it,
                // then scaled by the same screen ratio the counter uses.
                float YPos = 85;
                if (TokensAreDrawing)
                {
                    YPos = 150;
                }

                Pos = new Vector2(10, YPos * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y);
            }


        }

        public void DrawParagraphTextManager(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            if (Active)
            {
                paragraph.DrawParagraphTeletext(AssetContainer.RevisedPixelFont, pointspritebatch, Offset + Pos, false);
            }
        }
    }
}

/*
 * Builds the summary panel for a reward not yet found. It shows a centred heading, a description
 * that names the boat when the reward is one, the reward's icon, and a captioned stamina bar when
 * the reward costs stamina. All reward details come from one TargetRewards lookup by RewardIndex,
 * and update only animates the description and the bar.
 */
#pragma warning disable CS0108 // member hides inherited member; missing new keyword

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.TownMenu.MapViewer.Waves.Icons.SummaryScreen.Generic;
using FendeMex.HeroInfo;
using FendeMex.Game.World.Data;
using FendeMex.Boats;
using FendeMex.Weapons;
using FendeMex.Pets.InGame;
using FendeMex.Economy;
using FendeMex.GenericUI;
using Localization = SEngine.Localization;
namespace FendeMex.TownMenu.MapViewer.Waves.Icons.SummaryScreen.NotFoundS
{
    class NotFoundManager
    {
        DescriptionLB description = null;
        GameObject boatsprite;
        StaminaBar staminabar = null;
        DescriptionLB Staminadescription = null;
        S_Heading heading = null;
        Texture2D texture;

        public NotFoundManager(int RewardIndex, TownName town, Player player, int Wave)
        {
          

            BoatType bt = BoatType.None;
            Weapon weapon = Weapon.None;
            HEROTYPE heroType = HEROTYPE.None;
            int coins = 0;
            int scrollsorchests = 0;
            PETTYPE petType = PETTYPE.None;
            int StaminaCost = 0;
            // The locals start at None or zero and are filled by ref, and only the boat type and
            // stamina cost are used here.
            TargetRewards.GetRewardIndexToReward(RewardIndex, ref bt, ref weapon, ref  heroType, ref coins, ref scrollsorchests, ref  petType, ref StaminaCost);


            if (bt != BoatType.None)
            {
                string name = BoatData.GetBoatName(bt);

                description = new DescriptionLB(Localization.Localization.GetText(2081)+name);

            }
            else
            {
                description = new DescriptionLB(Localization.Localization.GetText(2082));
            }
          


            heading = new S_Heading(false, 500, true);
            heading.SetText(Localization.Localization.GetText(2083));
            


            boatsprite = new GameObject();
            // The lookup also sets the texture by ref, and DrawNotFoundManager draws the icon with
            // it, so both come from the same reward.
            boatsprite.DrawRect=TargetRewards.GetRewardIconRect(RewardIndex, ref texture);
           
          
            boatsprite.vLocation = new Vector2(0, 360);
            boatsprite.scale = 3;
            boatsprite.SetDrawOriginToCentre();


            // With no stamina cost, staminabar and Staminadescription stay null and are skipped by
            // update and draw.
            if (StaminaCost > 0)
            {
                staminabar = new StaminaBar(player, StaminaCost);


                Staminadescription = new DescriptionLB(Localization.Localization.GetText(2084)+StaminaCost.ToString());

                // The caption sits 280 units below its default position, and the bar sits 90 units
                // below the caption.
                Staminadescription.Pos.Y += 280;



                staminabar.Location.Y = Staminadescription.Pos.Y + 90;
            }
        }
        public void UpdateNotFoundManager(float DeltaTime, Player player)
        {
            description.UpdateDescription(DeltaTime);

            if (staminabar != null)
                staminabar.UpdateStaminaBar(DeltaTime, player);
        }
        public void DrawNotFoundManager(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            heading.DrawS_Heading(pointspritebatch, Offset);
            description.DrawDescription(pointspritebatch, Offset);
            boatsprite.Draw(pointspritebatch, texture, Offset);


            if (staminabar != null)
            {
                staminabar.DrawStaminaBar(pointspritebatch, Offset, true);
                Staminadescription.DrawDescription(pointspritebatch, Offset);
            }
        }


       
    }
}

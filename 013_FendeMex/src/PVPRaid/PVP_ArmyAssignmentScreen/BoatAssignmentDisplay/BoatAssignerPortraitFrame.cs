#region File Description
//-----------------------------------------------------------------------------
// BoatAssignerPortraitFrame
// Description:  contains heroicons for seats boats and shows which seats are unlopcoked and build
#endregion

using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Objects;
using FendeMex.TownMenu.Recruitment.Heroes.HeroIcons;
using FendeMex.TownMenu.ShortCuts;
using FendeMex.HeroInfo;
using FendeMex.TownMenu;

namespace FendeMex.PVPRaid.PVP_ArmyAssignmentScreen.BoatAssignmentDisplay
{
    class BoatAssignerPortraitFrame : GameObject
    {
        List<HeroIcon> heroicons;
        public float WidthOfIcons;
        /// <summary>
        /// Shared by every instance and created by the first constructor.
        /// UpdateBoatAssignerPortraitFrame rewrites its alpha every frame so the unpurchased-seat
        /// overlay flashes.
        /// </summary>
        static GameObject SeatIsNotPurchased;

        int SeatsBuilt = 0;

        public BoatAssignerPortraitFrame(Player player, int _SeatsBuilt, int MaxSeats, bool IsForBoat)
        {
            if (SeatIsNotPurchased == null)
            {
                SeatIsNotPurchased = new GameObject();
                Texture2D Getthis;
                SeatIsNotPurchased.DrawRect = ShortCutData.GetShortCutRect(SHORTCUT.BuySeat, out Getthis);
                SeatIsNotPurchased.SetDrawOriginToCentre();
                SeatIsNotPurchased.scale = 1;
            }

            ResetIcons(player, MaxSeats, _SeatsBuilt, IsForBoat);
        }


        /// <summary>
        /// The SeatsBuilt parameter hides the field of the same name. The field is updated
        /// from it here and is what the draw code uses.
        /// </summary>
        public void ResetIcons(Player player, int MaxSeats, int SeatsBuilt, bool IsForBoat)
        {
            this.SeatsBuilt = SeatsBuilt;
            heroicons = new List<HeroIcon>();


            bool setfirstashighlighted = false;
            // Seat contents come from the PVP hero list, or from the land-battle list in siege
            // tower mode. Each rebuild in siege mode also sets the CombatManager reset flag.
            var getthelist = player.herostatusinfo.HeroesForPVP;

            if (IsForBoat == false)
            {
                getthelist = player.herostatusinfo.HeroesForLandBattles;
                LandBattles.LandBattleCombat.CombatManager.PurchasedAnUpgradeInTheSuegeTower_ResetArmy = true;
            }

            // One icon per seat up to MaxSeats. A seat with an entry in the list gets that hero's
            // icon, with evolution level 1 marked. The other seats get empty icons, and the first
            // empty one is selected. List entries beyond MaxSeats are not shown.
            for (int i = 0; i < MaxSeats; i++)
            {
                if (i < getthelist.Count)
                {
                    EVOLUTIONTYPE Evo = EVOLUTIONTYPE.None;
                    //set evolution
                    if (player.herostatusinfo.herostatuses[getthelist[i]].GetEvolutionLevel() == 1)
                    {
                        Evo = EVOLUTIONTYPE.IsLevelOne;
                    }
                    HeroIcon hii;

                    hii = new HeroIcon((HEROTYPE)getthelist[i], player, false, false, false, Evo, true);

                    if (IsForBoat == false)
                    {
                        hii.SetUpForSiegeTowerView();
                    }

                    heroicons.Add(hii);
                }
                else
                {
                    HeroIcon ti = new HeroIcon(true, true);
                    if (setfirstashighlighted == false)
                    {
                        setfirstashighlighted = true;
                        ti.Selected = setfirstashighlighted;
                    }
                    heroicons.Add(ti);
                }
            }

            // When every seat is filled, the last icon is selected instead. This needs MaxSeats to
            // be at least 1, because with no icons the index here is -1.
            if (setfirstashighlighted == false)
            {
                heroicons[heroicons.Count - 1].Selected = true;
            }



            // Icons run leftwards from the frame origin, offset from each icon's own starting X.
            // With both multipliers at 1, icon i moves by -(57 + 110i), so icon 0 moves by -57 and
            // icon 2 by -277. The ultrawide multiplier scales the spacing, and the Y shift of 50
            // is scaled by both ratios.
            for (int i = 0; i < heroicons.Count; i++)
            {
                heroicons[i].vLocation.X -= 50 + i * 110 + 7;
                heroicons[i].vLocation.X *= Sengine.UltraWideSreenDownardsMultiplier;
                heroicons[i].vLocation.X += 7 * Sengine.UltraWideSreenUpwardsMultiplier;
                heroicons[i].vLocation.X -= 7;
                heroicons[i].vLocation.Y -= 50 * Sengine.ScreenRatioUpwardsMultiplier.Y * Sengine.UltraWideSreenDownardsMultiplier;

                // Seats at or past SeatsBuilt are shown but not purchased. They get the above-max
                // look here, and the purchase overlay is added when they are drawn.
                if (i >= SeatsBuilt)
                {
                    heroicons[i].SetAboveMaxSeats();
                }
            }

            // In siege mode the first four seats (indexes 0 to 3) get the siege tower skill flag
            // set to true and the rest get false.
            if (IsForBoat == false)
            {
                for (int i = 0; i < heroicons.Count; i++)
                {
                    if (i < 4)
                    {
                        heroicons[i].SetUpForSiegeTowerSkill(true);
                    }
                    else
                    {
                        heroicons[i].SetUpForSiegeTowerSkill(false);
                    }
                }
            }

            // The full row width at 110 per icon: 8 seats with multiplier 1 give 880. The seat row
            // uses this value to centre itself, to size its back frame and to decide whether it
            // can be dragged sideways.
            WidthOfIcons = heroicons.Count * 110 * Sengine.UltraWideSreenDownardsMultiplier;
        }



        /// <summary>
        /// Returns the index of an icon that reports highlighted this frame and deselects every
        /// other icon, so only one stays selected. If several icons report in one frame, the last
        /// one wins. Returns -1 when none does.
        /// </summary>
        public int UpdateBoatAssignerPortraitFrame(Vector2 Offset, Player player, float DeltaTime)
        {
            int payload = -1;
            SeatIsNotPurchased.fAlpha = 0.1f + FlashingAlpha.Medium.fAlpha * 0.4f;
            for (int i = 0; i < heroicons.Count; i++)
            {

                bool Highlighted = heroicons[i].UpdateHeroIcon(Offset, player.player.touchinput, DeltaTime, true);
                if (Highlighted)
                {
                    payload = i;
                    for (int j = 0; j < heroicons.Count; j++)
                    {
                        if (j != i)
                        {
                            heroicons[j].Deselect();
                        }
                    }
                }
            }
            return payload;
        }

        public void DrawBoatAssignerPortraitFrame(Vector2 Offset, SpriteBatch pointspritebatch)
        {
            for (int i = 0; i < heroicons.Count; i++)
            {
                heroicons[i].DrawHeroIcon(pointspritebatch, Offset);
                // The overlay is drawn after the icon so it covers unpurchased seats.
                if (i >= SeatsBuilt)
                {
                    SeatIsNotPurchased.Draw(pointspritebatch, AssetContainer.UISheet, heroicons[i].vLocation + Offset);
                }
            }
        }

    }
}

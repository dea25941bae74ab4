/*
 * Shows an ally badge with the ally's name that slides in horizontally, but only when the player's
 * PvP info says an ally exists. The constructor does all the setup in that case. Otherwise Active
 * stays false, so UpdateAllyDisplay and DrawAllyDisplay do nothing and never touch the unset
 * lerper and name object. Each frame the caller should update before drawing, so the slide and the
 * name's alpha pulse advance.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.Audio;
using FendeMex.GenericUI;

namespace FendeMex.BeachBattle.PVPBattleDisplay.AttackHUD.AttackPanel
{
    class AllyDisplay:GameObject
    {

        LerpHandler_Float lerper;
        bool Active;
        GameObject allynameobj;
        string AllyName;
        public AllyDisplay(Player player)
        {
            if (player.playerpvpinfo.HasAlly == true)
            {
                vLocation.Y = 400f;
                vLocation.X = 100f;
                Active = true;
                lerper = new LerpHandler_Float();
                // lerper.Value becomes the horizontal offset of both the badge and the name in
                // DrawAllyDisplay.
                lerper.SetLerp(true, -1f * 512f, 0f, 3f, false);

                DrawRect = new Rectangle(129, 636, 46, 13);
                scale = 2f;
                SetDrawOriginToCentre();
                allynameobj = new GameObject();
                allynameobj.scale = AssetContainer.TextScaleFour;
                allynameobj.SetAllColours(GenericUI.ColourData.MainGreen);
                AllyName = player.playerpvpinfo.AllyName;
                bool WasTriimed;
                // Names wider than 200 units of the pixel font are cut, and a trailing dash marks
                // the cut.
                AllyName = TextFunctions.TrimString(200f, AllyName, AssetContainer.PixelFont, true, out WasTriimed);
                if (WasTriimed == true)
                {
                    AllyName += "-";
                }

            }
        }
        public void UpdateAllyDisplay(float DeltaTime)
        {
            if (Active == true)
            {
                lerper.UpdateLerpHandler(DeltaTime);
                allynameobj.AlphaCycle(0.3f, 1f, 0.5f);
                allynameobj.UpdateColours(DeltaTime);
            }
        }
        public void DrawAllyDisplay(SpriteBatch pointspritebatch,Vector2 ExtraOffset)
        {
            if (Active == true)
            {
                // This replaces the constructor's position on every draw. With lerper.Value 0 and
                // no extra offset, the name lands at (130, 24).
                vLocation.Y = 40f;
                vLocation.X = 70f;
                this.Draw(pointspritebatch, AssetContainer.UISheet, new Vector2(lerper.Value, 0f) + ExtraOffset);

               


                TextFunctions.DrawTextWithDropShadow(AllyName, allynameobj.scale, vLocation + new Vector2(lerper.Value + 60f, -16f) + ExtraOffset, allynameobj.GetColour(), allynameobj.fAlpha, AssetContainer.PixelFont, pointspritebatch, true, false);
            }
        }
    }
}

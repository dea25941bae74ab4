/*
 * Shows the hero soul counter at a fixed X of 990 just above the floor line and slides it
 * horizontally. It slides in from 600 to 0 on construction and out from 0 to 600 after Exit; each
 * update refreshes the offset, which is then applied when drawing.
 */
using Microsoft.Xna.Framework;
using SEngine;
using FendeMex.GenericUI.HeroSouls;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.TownMenu.Recruitment.Heroes
{
    class SouldStoneHUDManager
    {
        HeroSoulCounter hscounter;

        bool Active;


        LerpHandler_Float lerper;
        Vector2 Offset;

        public SouldStoneHUDManager(Player player)
        {
            this.Active = true;
            this.hscounter = new HeroSoulCounter(true);
            this.lerper = new LerpHandler_Float();
            this.lerper.SetLerp(true, 600, 0, 3.0f, false);

            this.hscounter.vLocation.X = 990.0f;
            this.hscounter.vLocation.Y = Sengine.ReferenceScreenRes.Y - ((SceneData.FloorHeight) * SceneData.PixelScale);
            // Lifted 192 scaled units above the floor, using the same screen ratio factors as the
            // hero frame.
            this.hscounter.vLocation.Y -= 192.0f * Sengine.ScreenRatioUpwardsMultiplier.Y *Sengine.UltraWideSreenDownardsMultiplier;
        }
        public void Exit()
        {
            this.lerper.SetLerp(false, 0, 600.0f, 3.0f, false);
        }

        public void UpdateSouldStoneHUDManager(float DeltaTime, Player player)
        {

            if (this.Active)
            {
                this.lerper.UpdateLerpHandler(DeltaTime);
                Offset = new Vector2(this.lerper.Value, 0);

                this.hscounter.UpdateHeroSoulCounter(player);
            }
           
        }

        public void DrawSouldStoneHUDManager(SpriteBatch pointspritebatch, Vector2 ExtraOfffset)
        {
            if (this.Active)
            {
                // Only the internal slide offset is applied; the offset passed in is not used
                // here.
                this.hscounter.DrawHeroSoulCounter(pointspritebatch, this.Offset);
            }

        }
    }
}

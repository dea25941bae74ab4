/*
 * Draws a volume level as a bordered box holding up to five gold bars of rising height, one bar
 * for each fifth of the value.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using SEngine;

using FendeMex.GenericUI;


namespace FendeMex.TownMenu.Options.OptionsSubScreen.SoundOptions
{
    class VolumeDisplayer : GameObject
    {
        GameObject VerticalBar;
        Vector2 VerticalBarScale;
        float VerticalBarIncrement;

        Vector2 FrameSize;
        GameObject Base;

        public VolumeDisplayer()
        {
            VerticalBar = new GameObject();
            VerticalBar.DrawRect = Game1.WHitePixelRect;
            VerticalBar.DrawOrigin = new Vector2(0.5f, 1);
            VerticalBar.SetAllColours(ColourData.GoldTextColour.X, ColourData.GoldTextColour.Y, ColourData.GoldTextColour.Z);
            VerticalBarScale = new Vector2(15, 0);
            VerticalBarIncrement = 8;

            DrawRect = Game1.WHitePixelRect;
            SetDrawOriginToCentre();

            this.FrameSize = new Vector2(100, 50);

            this.SetAllColours(ColourData.PaleBrownTextColourForRouteIcons.X, ColourData.PaleBrownTextColourForRouteIcons.Y, ColourData.PaleBrownTextColourForRouteIcons.Z);

            Base = new GameObject();
            Base.DrawRect = Game1.WHitePixelRect;
            Base.SetDrawOriginToCentre();
            Base.SetAllColours(Vector3.Zero);
        }

        public void DrawVolumeDisplayer(SpriteBatch pointspritebatch, float Value, Vector2 Position)
        {
            // The black base is 6 larger than the 100 by 50 frame, leaving a border of 3 on each
            // side.
            Base.Draw(pointspritebatch, AssetContainer.SpriteSheet, Position, FrameSize + new Vector2(6, 6));

            this.Draw(pointspritebatch, AssetContainer.SpriteSheet, Position, FrameSize);

            // For example, a value of 0.6 rounds to 3 bars; 0 draws none and 1 draws all five.
            int ValueToFive = (int)Math.Round(Value * 5);

            for (int i = 0; i < ValueToFive; i++)
            {
                // Bar i sits at X -40, -20, 0, 20 and 40 for i from 0 to 4, all 20 below centre.
                // The heights are 8, 16, 24, 32 and 40, growing up from that line.
                VerticalBar.Draw(pointspritebatch, AssetContainer.SpriteSheet, Position + new Vector2(-60 + ( (i + 1) * 20), 20), new Vector2(VerticalBarScale.X, VerticalBarIncrement * (i + 1)));
            }
        }

    }
}

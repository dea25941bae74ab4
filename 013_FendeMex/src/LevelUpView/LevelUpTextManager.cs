/*
 * Shows a gold banner with the levelling hero's name followed by HAS ASCENDED, under a thin
 * full-width line. Nothing is drawn until the lightning completes. From then on the banner stays
 * active, and its vertical offset comes from a float lerp set up with -700 and 0 that advances
 * each update.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace FendeMex.LevelUpView
{
    class LevelUpTextManager
    {

        LerpHandler_Float lerper;
        string Text;
        bool Active;
        GameObject Frame;

        public LevelUpTextManager(Player player)
        {
            Text = HeroInfo.HeroNames.GetHeroTypeToString((HeroInfo.HEROTYPE)TownMenu.Recruitment.Heroes.HeroButtons.HeroSelectButtonManager.SelectedJeroForLevellingUp) + " HAS ASCENDED";
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, -700f, 0f, 3f, false);
            Active = false;
            Frame = new GameObject();
            Frame.DrawRect = new Microsoft.Xna.Framework.Rectangle(292, 24, 1, 18);
            Frame.SetDrawOriginToCentre();

            // Origin at the left edge, so the line drawn at X 0 with X scale 1024 runs from 0 to
            // 1024.
            Frame.DrawOrigin.X = 0f;

        }

        public void UpdateLevelUpTextManager(float DeltaTime, bool LightiningIsComplete)
        {

            
            if (LightiningIsComplete)
            {
                // Active is never cleared, and the lerp advances only while the flag is true.
                Active = true;
                lerper.UpdateLerpHandler(DeltaTime);
            }



        }

        public void DrawLevelUpTextManager(Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatch)
        {

            if (Active)
            {
                // The line sits 5 units above the text, and both move together with lerper.Value;
                // the text is anchored at X 512, the middle of that line.
                Frame.Draw(pointspritebatch, AssetContainer.UISheet, new Vector2(0f, 200f + lerper.Value - 5), new Vector2(1024f, 4f));

                SEngine.TextFunctions.DrawJustifiedText(
                    Text,
                    6f,
                    new Microsoft.Xna.Framework.Vector2(512f, 200f + lerper.Value),
                    new Microsoft.Xna.Framework.Color(GenericUI.ColourData.GoldTextColour.X, GenericUI.ColourData.GoldTextColour.Y, GenericUI.ColourData.GoldTextColour.Z),
                    1f,
                    AssetContainer.PixelFont,
                    pointspritebatch,
                    true,
                    false);

            }
          
        }



    }
}

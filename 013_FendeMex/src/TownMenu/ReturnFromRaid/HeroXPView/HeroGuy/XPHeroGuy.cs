/*
 * Animated portrait of the player's primary selected hero, drawn at scale 6. It is anchored
 * bottom-centre at half the screen width and 70% of the screen height. The constructor asks
 * HeroData for the portrait rectangle and texture, passing whether the hero's evolution level is
 * 1. Each update then advances the animation.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using FendeMex.HeroInfo;
namespace FendeMex.TownMenu.ReturnFromRaid.HeroXPView.HeroGuy
{
    class XPHeroGuy:AnimatedGameObject
    {
        Texture2D texturetodrawherowith;
        public XPHeroGuy(Player player)
        {
       

            scale = 6f;
            vLocation = Sengine.ReferenceScreenRes * 0.5f;
            vLocation.Y = Sengine.ReferenceScreenRes.Y * 0.7f;

            SetUpAnimation(HeroData.GetHeroPortraitRectangle((HEROTYPE)(player.herostatusinfo.PrimarySelectedHeroID), ref texturetodrawherowith, player.herostatusinfo.herostatuses[player.herostatusinfo.PrimarySelectedHeroID].GetEvolutionLevel()==1), 5, true, 0.04f, 0.04f, Game1.Rnd, false, 0);
            SetDrawOriginToCentre();
            DrawOrigin.Y = DrawRect.Height;
        }
        public void UpdateXPHeroGuy(float DeltaTime)
        {
            UpdateAnimation(DeltaTime);
            // This runs after every animation step, so from the first update onward the frame rate
            // is 0.06.
            AnimationFrameRate = 0.06f;
        }
        public void DrawXPHeroGuy(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            Draw(pointspritebatch, texturetodrawherowith, Offset);
        }
    }
}

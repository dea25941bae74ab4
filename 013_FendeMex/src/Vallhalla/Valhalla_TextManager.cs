/*
 * Shows the Valhalla screen heading. The constructor looks up the taken hero's name and puts a
 * ScreenHeadingManager into its Valhalla mode, and the update and draw methods pass each frame
 * straight through to that manager.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.TownMenu.HeadingsManager;
using FendeMex.HeroInfo;

namespace FendeMex.Vallhalla
{
    class Valhalla_TextManager
    {
        string HeroName;

        ScreenHeadingManager screenheadingmanager;

        public Valhalla_TextManager(int HeroIndexTaken)
        {
            HeroName = HeroNames.GetHeroTypeToString((HEROTYPE)HeroIndexTaken);

            screenheadingmanager = new ScreenHeadingManager();
            screenheadingmanager.SetVallHalla();
            

        }
        public void UpdateValhalla_TextManager(float DeltaTime)
        {
            this.screenheadingmanager.UpdateScreenHeadingManager(DeltaTime);
        }
        public void DrawValhalalaTextManager(SpriteBatch pointspritebatch, int RelicTaken, int HeroIndexTaken, bool HeroWasTaken)
        {
            screenheadingmanager.DrawScreenHeadingManager(pointspritebatch);

        }
    }
}

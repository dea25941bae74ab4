/*
 * Owns the sky background, moon and star field, advances only the background each frame and draws
 * the three layers from back to front.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.TownMenu.World.MainLayer;
using FendeMex.TownMenu.World.Sky;

namespace FendeMex.TownMenu.World
{
    internal class Skymanager
    {
        public Skymanager()
        {
            starcontainer = new StarContainer();
            skybackground = new SkyBackground();
            moon = new Moon();
        }

        public void UpdateSkymanager(float DeltaTime)
        {
            // The moon and stars take no per-frame update here, so any motion they have comes from
            // their own draw code.
            skybackground.UpdateSkyBackGround(DeltaTime);
        }

        public void DrawSkymanager(SpriteBatch pointspritebatch)
        {
            // Order matters: background first, then moon, then stars, so each layer covers the one
            // before it.
            skybackground.DrawSkyBackground(pointspritebatch);
            moon.DrawMoon(pointspritebatch);
            starcontainer.DrawStarContainer(pointspritebatch);
        }

        private StarContainer starcontainer;

        private SkyBackground skybackground;

        private Moon moon;
    }
}

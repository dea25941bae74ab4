/*
 * Owns the SkyGradientManager, built with the currently active sky type, and passes the frame's
 * update and draw calls straight through to it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.TownMenu;
using BE = FendeMex.BeachBattle;
namespace FendeMex.Game.World.Sky
{
    class GameSkyManager
    {
        private SkyGradient.SkyGradientManager skygradient;
        public GameSkyManager()
        {
            skygradient = new SkyGradient.SkyGradientManager(Data.WorldLayoutData.CurrentlyActtive_Skytype);
        }
        public void UpdateGameSkyManager(float DeltaTime)
        {
            skygradient.UpdateSkyGradientManager(DeltaTime);
        }
        public void DrawGameSkyManager(SpriteBatch pointspritebatch)
        {
            skygradient.DrawSkyGradientManager(pointspritebatch);
        }


    }
}

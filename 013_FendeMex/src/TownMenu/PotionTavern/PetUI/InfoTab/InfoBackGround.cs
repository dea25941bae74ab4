/*
 * Sets up a background object. Its source rectangle is the shared white pixel, and a separate 200
 * by 768 scale vector is kept beside it.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Spring.Comms;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using FendeMex;

namespace FendeMex.TownMenu.PotionTavern.PetUI.InfoTab
{
    class InfoBackGround : GameObject
    {
        Vector2 vScale;
        public InfoBackGround()
        {
            DrawRect = Game1.WHitePixelRect;
            vScale = new Vector2(200, 768);
        }

        public void UpdateInfoBackGround()
        {

        }

        public void DrawInfoBackGround()
        {
        }
    }
}

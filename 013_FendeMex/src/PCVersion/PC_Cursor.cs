/*
 * Draws a mouse cursor sprite from the UI sheet at the player's mouse position, hiding it while
 * the X coordinate is negative.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.Network.Events;
using FendeMex.Network.Messages;
using FendeMex.Server;

namespace FendeMex.PCVersion
{
    class PC_Cursor : GameObject
    {
        public PC_Cursor()
        {
            DrawRect = new Rectangle(155, 925, 7, 11);
            DrawOrigin = new Vector2(.5f, .5f);
                    
            scale =AssetContainer.TextScaleTwo;
        }
        public void UpdatePC_Cursor(Player player)
        {
            vLocation = player.MousePosition;
            if(vLocation.X <0)
            {
                bActive = false;
            }
            else
            {
                bActive = true;
            }


        }
        public  void DrawPC_Cursor(SpriteBatch pointspritebatch, Player player)
        {
            if (bActive == true)
            {
                // The mouse is read again just before drawing, so the sprite uses the latest
                // position rather than the one stored in UpdatePC_Cursor.
                player .UpdateMouse();
                vLocation = player.MousePosition;
                Draw(pointspritebatch, AssetContainer.UISheet);
            }
        }

    }














}

/*
 * Slides a back button in from the left and reports when it is pressed. Nothing happens until
 * Activate is called. After that, the first update that finds the camera's current world origin
 * within 1 unit of its target only sets a flag. From the next update on, the lerper advances and
 * its value becomes the horizontal offset that both update and draw use. Presses count only once
 * that offset is exactly 0, so the lerp must land on 0 exactly or the button never responds.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using System;
using FendeMex.GenericUI;

namespace FendeMex.TownMenu.MercenaryGacha
{
    class BlackHandButtonManager
    {
        UITextButton BackButton;
        LerpHandler_Float lerper;
        Vector2 Offset;
        bool HasShownButtonAtLeastOnce;
        bool IsActive;

        public BlackHandButtonManager()
        {
            BackButton = ButtonGetter.GetBackButton();
            // Moves the stock back button 70 units left of its default spot before any offset is
            // applied.
            BackButton.vLocation.X -= 70; 
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, -512, 0, 3);
            HasShownButtonAtLeastOnce = false;
            Offset = new Vector2(lerper.Value, 0);
            IsActive = false;
        }

        public void Activate()
        {
            IsActive = true;
        }

        public bool UpdateBlackHandButtonManager(float DeltaTime, Player player)
        {
            bool Pressed = false;
            if (IsActive)
            {
                if (!HasShownButtonAtLeastOnce)
                {
                    if (Math.Abs(Sengine.TargetWorldOriginandScale.X - Sengine.WorldOriginandScale.X) < 1)
                    {
                        HasShownButtonAtLeastOnce = true;
                    }
                }
                else
                {
                    lerper.UpdateLerpHandler(DeltaTime);
                    Offset = new Vector2(lerper.Value, 0);
                    if (Offset.X == 0)
                    {
                        Pressed = BackButton.IsClicked(player.player.touchinput, Offset, 0, 0);
                        // The hardware back key counts as a press too. Consuming it keeps later
                        // handlers this frame from acting on the same key.
                        if (player.inputmap.BackTapped)
                        {
                            Pressed = true;
                            player.inputmap.ConsumBackButton();
                        }
                    }
                }
            }
            return Pressed;
        }

        public void DrawBlackHandButtonManager(SpriteBatch pointspritebatch)
        {
            if (IsActive)
            {
                BackButton.DrawButton(pointspritebatch, Offset);
            }
        }
    }
}

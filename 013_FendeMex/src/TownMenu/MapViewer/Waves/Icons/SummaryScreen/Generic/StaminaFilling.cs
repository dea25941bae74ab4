/*
 * One niblit of a stamina frame. The constructor places it by index so that a row of Capacity
 * niblits is centred on 0. It picks the active sprite or, for inactive niblits, a faint grey
 * sprite 11 pixels lower on the UI sheet. Bonus and over-cap niblits pulse their alpha on each
 * update; other niblits take their alpha from the caller on every draw.
 */
using System;
using SEngine;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using FendeMex.GenericUI;

namespace FendeMex.TownMenu.MapViewer.Waves.Icons.SummaryScreen.Generic
{
    class StaminaFilling : GameObject
    {
        bool IsFullyEmpty;

        Microsoft.Xna.Framework.Vector2 vscale;

        bool IsBonus;

        public bool IsActive;

        bool IsOverCap;

        public StaminaFilling(float StainaNibblitWidth, int Index, bool _IsActive, int Capacity)
        {
            IsActive = _IsActive;

            IsFullyEmpty = false;

            DrawRect = Game1.WHitePixelRect;

            vscale = new Microsoft.Xna.Framework.Vector2(StainaNibblitWidth - 1.5f, 18f);

            SetDrawOriginToCentre();

            if (IsActive == true)
            {
                SetAllColours(ColourData.GoldTextColour);
               
            }
            else
            {
                SetAllColours(64f / 255f, 33f / 255f, 17f / 255f);
            }

            // With Capacity 10 and width 10 the row starts at -50, so index 0 lands at -45 and
            // index 9 at 45.
            vLocation = new Vector2(Capacity * StainaNibblitWidth * -0.5f, 0f);

            vLocation.X += Index * StainaNibblitWidth;

            vLocation.X += StainaNibblitWidth * 0.5f;

            DrawRect = new Rectangle(195, 58, 4, 7);

            scale = 2.857143f;

            // The tint is reset to white here, so the look comes from the sprite chosen next and
            // the inactive branch below.
            SetAllColours(1f, 1f, 1f);
            SetDrawOriginToCentre();

            DrawRect = new Rectangle(189, 58, 5, 10);

            SetDrawOriginToCentre();
            scale = 2f;

            if (IsActive == false)
            {
                DrawRect.Y += 11;

                SetAllColours(0.4f, 0.4f, 0.4f);
                SetAlpha(0.1f);
            }

            IsBonus = false;
            IsOverCap = false;
        }

        public void SetForBonus()
        {
            IsBonus = true;
        }

        public void SetForOverCap()
        {
            IsOverCap = true;
            SetAllColours(0.5f, 0.5f, 1f);
        }

        public void SetToZeroStamina()
        {
            IsFullyEmpty = true;
            SetAllColours(ColourData.DarkRed);
        }

        public void UpdateStaminaFilling(float DeltaTime)
        {
            if (IsBonus == true)
            {
                AlphaCycle(0.1f, 1f, 0.6f);
                UpdateColours(DeltaTime);
            }

            if (IsOverCap == true)
            {
                AlphaCycle(0.5f, 1f, 0.7f);
                UpdateColours(DeltaTime);
            }

            if(IsFullyEmpty == true)
            {

            }
        }

        public void DrawStaminaFilling(SpriteBatch pointspritebatch, Vector2 Offset, float AlphaMultiplier)
        {
            // Pulsing niblits keep the alpha set by AlphaCycle; all others get AlphaMultiplier on
            // each draw.
            if (IsBonus == false && IsOverCap == false)
            {
                fAlpha = AlphaMultiplier;
            }

            this.Draw(pointspritebatch, AssetContainer.UISheet, Offset);
        }

        /// <summary>
        /// Matches the active sprite set in the constructor and is copied by MicroStaminaDisplay
        /// for its icon.
        /// </summary>
        internal static Rectangle StaminaDrawRect = new Rectangle(189, 58, 5, 10);
    }
}

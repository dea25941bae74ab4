/*
 * A pooled sprite that shows one rolled value. Activate picks its frame through
 * DiceData.GetRectangle, sets a fade and centres the origin. UpdateDiceObject waits out a short
 * hold and then advances the fade until alpha reaches zero, which switches the object off.
 * DrawDiceObject draws from UISheetThree only while the object is active, so an inactive pooled
 * instance costs nothing but the check.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.GenericUI;
using FendeMex.HeroInfo;
using FendeMex.Weapons;
using SEngine;
using SEngine.Localization;
using FendeMex;
using SEngine.Text;

namespace FendeMex.TownMenu.CampFire.TravellingMerchantObjectReveal.HeroGacha.DiceRoller
{
    class DiceObject : GameObject
    {
        /// <summary>
        /// Stored by Activate from its second argument.
        /// </summary>
        bool _IsPermanent;
        /// <summary>
        /// Seconds left before the fade starts; UpdateDiceObject counts it down by DeltaTime.
        /// </summary>
        float HoldTime;

        Vector2 ExtraPos;
        
        /// <summary>
        /// Starts inactive, so nothing is drawn or faded until Activate is called.
        /// </summary>
        public DiceObject()
        {
            bActive = false;
        }

        public void Activate(int DiceRollValue, bool IsPermanent)
        {
            DrawRect = DiceData.GetRectangle(DiceRollValue);
            _IsPermanent = IsPermanent;
            bActive = true;
            ExtraPos = new Vector2(Game1.Rnd.Next(-20, 20), Game1.Rnd.Next(-20, 20));
            ExtraPos *= 0.3f;
            ExtraPos = Vector2.Zero;
            // About a 0.06 second pause at full alpha before UpdateColours begins to run.
            HoldTime = 0.06f;
            SetAlpha(false, 0.2f, 1, 0);
            // Centring the origin makes the passed offset mark the middle of the frame, whatever
            // size GetRectangle returned.
            SetDrawOriginToCentre();
        }

        public void UpdateDiceObject(float DeltaTime)
        {
            if (bActive)
            {
                if (HoldTime > 0)
                {
                    HoldTime -= DeltaTime;
                }
                // This is a separate if rather than an else, so the fade starts on the same frame
                // the hold runs out.
                if (HoldTime <= 0)
                {
                    this.UpdateColours(DeltaTime);
                }

                // Deactivation needs alpha to land exactly on 0; until then the object stays
                // active and keeps being drawn.
                if (fAlpha == 0)
                {
                    bActive = false;
                }
            }
        }

        public void DrawDiceObject(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            if (bActive)
            {
                Draw(pointspritebatch, AssetContainer.UISheetThree, Offset + ExtraPos);
            }
        }
    }

}

/*
 * Draws a stamina bar: a stretched one-pixel middle strip with two end caps, and one
 * StaminaFilling per unit. The constructor decides how many units exist and marks their state.
 * SetForStaminaBonusScreen and SetDisabled can restyle the units afterwards, UpdateStaminaFrame
 * advances each filling every frame, and DrawStaminaFrame draws the frame and then the fillings.
 * ConstructStaminaBar sizes the bar from its capacity.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using SEngine;
namespace FendeMex.TownMenu.MapViewer.Waves.Icons.SummaryScreen.Generic
{
    class StaminaFrame : GameObject
    {
        private Vector2 vscale = new Vector2();

        public int Capacity = 0;
        public int CurrentContentsOnCreate = 0;
        //Fixed Pieces
        private GameObject LeftEnd = null;
        private GameObject RightEnd = null;
        private List<StaminaFilling> staminafillings = null;


        public StaminaFrame(int Length,int Capacity,int Held,float StainaNibblitWidth,int ExtraNiblitsForReveal)
        {
            this.LeftEnd = new GameObject();
            this.LeftEnd.DrawRect = new Rectangle(677, 257, 3, 12);
            this.LeftEnd.scale = 3.0f*Sengine.ScreenRationReductionMultiplier.Y;
            this.LeftEnd.SetDrawOriginToCentre();
            // Caps are centred, then their X origins are moved to 2 and 1 and they are placed at
            // -Length/2 and +Length/2 around the strip.
            this.LeftEnd.DrawOrigin.X = 2.0f;
            this.LeftEnd.vLocation.X = (-Length)* 0.5f;

            this.RightEnd = new GameObject();
            this.RightEnd.DrawRect = new Rectangle(684, 257, 3, 12);
            this.RightEnd.scale = 3.0f * Sengine.ScreenRationReductionMultiplier.Y;
            this.RightEnd.SetDrawOriginToCentre();
            this.RightEnd.DrawOrigin.X = 1.0f;
           this.RightEnd.vLocation.X = Length*0.5f;

               this.DrawRect = new Rectangle(681 , 257, 1, 12);

            this.SetDrawOriginToCentre();
            // The middle strip is 1 source pixel wide, stretched to Length.
            this.vscale = new Vector2(Length, 3.0f);
            this.staminafillings = new List<StaminaFilling>();

            // The unit count is the larger of Capacity and Held, so a bar held above capacity gets
            // extra units: Capacity 5 with Held 7 gives 7.
            int MaxPieces = Capacity;
            if(Held > MaxPieces)
            {
                MaxPieces = Held;
            }

            //This allows for extra blits for catching up bonuses etc above max
            for (int piece = 0; piece < MaxPieces; piece++)
            {
                // A unit starts active if its index is below Held, or if any reveal units were
                // requested, in which case every unit starts active.
                StaminaFilling stamfil = new StaminaFilling(StainaNibblitWidth,piece, piece < Held || ExtraNiblitsForReveal > 0, MaxPieces);
                this.staminafillings.Add(stamfil);
            }

            // Marks the last ExtraNiblitsForReveal units as bonus, walking back from the end: 5
            // units with 2 extra marks units 4 and 3.
            if (ExtraNiblitsForReveal > 0)
            {
                for (int piece = this.staminafillings.Count - 1; piece > -1; piece--)
                {
                    if (ExtraNiblitsForReveal > 0)
                    {
                        ExtraNiblitsForReveal--;
                        this.staminafillings[piece].SetForBonus();
                    }
                }
            }

            // Marks the over-capacity units at the end after the bonus pass, so a unit hit by both
            // passes gets SetForOverCap last: Capacity 5 with Held 7 marks units 6 and 5.
            if (Held > Capacity)
            {
                int RemainingOfOverCap = Held - Capacity;
                for (int piece = this.staminafillings.Count - 1; piece > -1; piece--)
                {
                    if (RemainingOfOverCap > 0)
                    {
                        RemainingOfOverCap--;
                        this.staminafillings[piece].SetForOverCap();
                    }
                }
            }

            this.CurrentContentsOnCreate = Held;
        }

        internal static void ConstructStaminaBar(ref StaminaFrame frame, int Capacity,int Fullness)
        {
            // Each unit is 10 wide, plus 6 for the caps: Capacity 8 gives 86. The new frame
            // replaces the caller's variable through ref.
            float StainaNibblitWidth = 10.0f;
            float Width = (Capacity * StainaNibblitWidth) + 6;
            frame  = new StaminaFrame((int)Width, Capacity,Fullness, StainaNibblitWidth,0);
        }

        /// <summary>
        /// Walks back from the end and marks active units as bonus until StaminaGiven is spent;
        /// inactive units are skipped without using any of it. With 6 units, 4 of them active, and
        /// 2 given, units 3 and 2 become bonus.
        /// </summary>
        public void SetForStaminaBonusScreen(int StaminaGiven)
        {
            for (int piece = this.staminafillings.Count - 1; piece > -1; piece--)
            {
                if (StaminaGiven > 0)
                {
                    if (this.staminafillings[piece].IsActive)
                    {
                        StaminaGiven--;
                        this.staminafillings[piece].SetForBonus();
                    }
                }
                
            }
        }

        /// <summary>
        /// Tints the strip and both caps red and empties every unit.
        /// </summary>
        public void SetDisabled()
        {
            RightEnd.SetAllColours(GenericUI.ColourData.MainRed);
            LeftEnd.SetAllColours(GenericUI.ColourData.MainRed);
            this.SetAllColours(GenericUI.ColourData.MainRed);
            for(int piece = 0 ; piece < this.staminafillings.Count ; piece++)
            {
                this.staminafillings[piece].SetToZeroStamina();
            }
        }

        public void UpdateStaminaFrame(float DeltaTime)
        {
            for (int piece = 0; piece < staminafillings.Count; piece++)
            {
                this.staminafillings[piece].UpdateStaminaFilling(DeltaTime);
            }
        }

        public void DrawStaminaFrame(SpriteBatch pointspritebatch, Vector2 Offset, float AlphaMultiplierForNiblets = 1f)
        {
            // Frame pieces are drawn first so the fillings sit on top; the alpha multiplier
            // reaches only the fillings.
            this.Draw(pointspritebatch, AssetContainer.UISheet, Offset, this.vscale);
            this.RightEnd.Draw(pointspritebatch, AssetContainer.UISheet,Offset);
            this.LeftEnd.Draw(pointspritebatch, AssetContainer.UISheet, Offset);
            for(int piece = 0 ; piece < this.staminafillings.Count ; piece++)
            {
                this.staminafillings[piece].DrawStaminaFilling(pointspritebatch, Offset,AlphaMultiplierForNiblets);
            }
        }
    }
}

/*
 * Slides the row bar vertically and the attack button horizontally, on and off screen, using two
 * float lerpers. After a one-second delay the lerpers advance each frame, and their values are
 * copied into OffsetForBar.Y and OffsetForATtackButton.X, which other parts add to their draw
 * positions. At sea, a colossus UI-hide flag slides both away, and a one-shot unhide flag brings
 * them back.
 */
using Microsoft.Xna.Framework;
using SEngine;
using FendeMex.Game.Colossus;

namespace FendeMex.Game.RowBar
{
    class RowBarOffsetController
    {
        LerpHandler_Float Barlerper, AttackButtonlerper;
        
        /// <summary>
        /// Bar offset when hidden; 0 is its shown position.
        /// </summary>
        static float RowBarTGT = 356.0f;
        static float AttackTGT = -256f;
        public Vector2 OffsetForBar, OffsetForATtackButton;
        float DelayToStartLerp;
        float LerpMult;
        bool IsLandBattle;
        public RowBarOffsetController(bool IsForLandBattle)
        {
            IsLandBattle = IsForLandBattle;
            if (IsForLandBattle)
            {
                 // Negating the lerp value moves the land-battle bar to the opposite vertical
                 // side, so it slides in from -356 instead of 356.
                 LerpMult = -1f;
            }
            else
            {
                LerpMult = 1f;
            }


            Barlerper = new LerpHandler_Float();
            // Start and end are both RowBarTGT, so the bar begins off screen until LerpOnRowBar
            // below replaces this lerp with the slide to 0.
            Barlerper.SetLerp(false, RowBarTGT, RowBarTGT, 3.0f);
            OffsetForBar.Y = Barlerper.Value * LerpMult;


            AttackButtonlerper = new LerpHandler_Float();
            AttackButtonlerper.SetLerp(true, AttackTGT, 0.0f, 3.0f);
            OffsetForATtackButton.X = AttackButtonlerper.Value;

            LerpOnRowBar();
            // Lerpers are not advanced for the first second, which holds both elements at their
            // start positions.
            DelayToStartLerp = 1.0f;


        }

        public void LerpOnRowBar()
        {
            Barlerper.SetLerp(true, RowBarTGT, 0.0f, 3.0f);
        }
        public void LerpOnAttackBar()
        {
            AttackButtonlerper.SetLerp(false, AttackTGT, 0.0f, 3.0f);
        }
        public void LerpOffRowBar()
        {
            Barlerper.SetLerp(false, 0.0f, RowBarTGT, 3.0f);
        }
        public void LerpOffAttackBar()
        {
            AttackButtonlerper.SetLerp(false, 0.0f, AttackTGT, 3.0f);
        }
        public void UpdateRowBarOffsetController(float DeltaTime)
        {
            if(DelayToStartLerp > 0.0f)
            {
                DelayToStartLerp -= DeltaTime;
            }
            else
            {

                Barlerper.UpdateLerpHandler(DeltaTime);
                AttackButtonlerper.UpdateLerpHandler(DeltaTime);
            }

            if (ColosusManager.ColosusHidingUI && IsLandBattle == false)
            {
               
                
                // Checking the attack lerp's target limits this to when the UI is shown or sliding
                // in, so the off lerps are not restarted every frame while hidden.
                if( AttackButtonlerper.TargetValue == 0f
                    )
                {
                    LerpOffRowBar();
                    LerpOffAttackBar();
                }

            }
            else
            {
                // re show if not the case 
                if(ColosusManager.ColosusUNHIDEUI_NOW && IsLandBattle == false)
                {
                    // The flag is cleared here, so the re-show runs once per request.
                    ColosusManager.ColosusUNHIDEUI_NOW = false;

                    LerpOnRowBar();
                    LerpOnAttackBar();
                }
            }

            OffsetForBar.Y = Barlerper.Value * LerpMult;
             OffsetForATtackButton.X = AttackButtonlerper.Value;
            
        }


    }
}

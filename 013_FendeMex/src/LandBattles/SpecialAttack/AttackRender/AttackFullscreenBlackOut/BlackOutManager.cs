/*
 * Runs the full-screen effect for a hero special attack: a tinted BlackOut with a SuperScroller of
 * streaks on top. A new attack type fetches three colours for the skill: the returned one for the
 * overlay and two ref ones for the streaks. The caller's IsActive flag is shared. When it arrives
 * false a fade-out starts, the overlay sets it back to true while still visible, and it is cleared
 * only when the overlay's alpha reaches 0.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Localization;
using FendeMex.HeroInfo;
using HeroSpecials = FendeMex.HeroInfo.HeroSpecials;

namespace FendeMex.LandBattles.SpecialAttack.AttackRender.AttackFullscreenBlackOut
{
    class BlackOutManager
    {
        BlackOut blackout;
        bool Deactivating;
        bool ThisIsActive;
        SuperScroller superscroller;

        public BlackOutManager()
        {
            blackout = new BlackOut();
            Deactivating = false;
            superscroller = new AttackFullscreenBlackOut.SuperScroller();
        }

        public void StartNewAttackType(HEROSKILL heroskill)
        {
            // Clearing Deactivating lets a new attack interrupt a fade-out in progress.
            Deactivating = false;
            ThisIsActive = true;

            Vector3 BackgroundColour = new Vector3();
            Vector3 ForegroundColour = new Vector3();

            Vector3 BlackOutColour = HeroSpecials.landBattlePowerUpData.GetColourForBlackOut(heroskill, ref BackgroundColour, ref ForegroundColour);
          
            blackout.ActivateNewBlackOut(BlackOutColour);

            superscroller.Activate(BackgroundColour, ForegroundColour);
          

        }

        public void Deactivate()
        {
            // Guard so the fade-out starts only once, rather than restarting from the current
            // alpha every frame.
            if (!Deactivating)
            {
                Deactivating = true;
                blackout.Deactivate();
                superscroller.Deactivate();
            }
        }

        public void UpdateBlackOutManager(float DeltaTime, ref bool IsActive)
        {

            if (ThisIsActive)
            {
                if (!IsActive)
                {
                    Deactivate();
                }
               
                

                blackout.UpdateBlackOut(DeltaTime, ref IsActive);
                superscroller.UpdateSuperScroller(DeltaTime);

                if (Deactivating)
                {
                    if (blackout.fAlpha == 0)
                    {
                        IsActive = false;
                        ThisIsActive = false;
                    }
                }
            }
        }

        public void DrawBlackOutManager(SpriteBatch pointspritebatch)
        {
            blackout.DrawBlackOut(pointspritebatch);
            superscroller.DrawSuperScroller(pointspritebatch);
        }
    }
}

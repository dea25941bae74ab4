/*
 * Plays a short clash display: the player's and the enemy's primary skill icons on either side of
 * a centre point, with a ClashLogo drawn at that point. ActivateClashrenderobject builds fresh
 * lerpers and picks the layout: a large, more opaque pair at y 300 when both skills match, and a
 * smaller, fainter pair at y 100 when they differ. Each update scales the icons by a pop lerper's
 * current value. After 1.3 seconds an exit lerp moves the whole display up 400 pixels, and then
 * the display switches itself off. Activate must run before Update or Draw, because only Activate
 * creates the lerpers they use.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using SEngine;


#region Displaying Clash logo and icons.

namespace FendeMex.LandBattles.SpecialAttack.CriticalPowerDisplay
{
    class Clashrenderobject : GameObject
    {
       
        GameObject IconLeft;
        GameObject IconRight;
        LerpHandler_Float IconLerper;

       
        SEngine.Lerp.PopLerper plerp;

        
        LerpHandler_Float ExitLerper;
        ClashLogo clashlogo;
        float Timer;
        bool Exiting;

        float TgtScale;

        public Clashrenderobject()
        {
            IconLeft = new GameObject();
            IconRight = new GameObject();


            clashlogo = new ClashLogo();
        }


        public void ActivateClashrenderobject(FendeMex.HeroInfo.HeroSpecials.HeroSkillPrimaryType PlayerHeroSKill, FendeMex.HeroInfo.HeroSpecials.HeroSkillPrimaryType EnemySkill)
        {
            plerp = new SEngine.Lerp.PopLerper(0f, 1.5f, 1f, 0.4f, 0.2f, 0f, null);
            Exiting = false;
            Timer = 0f;
            ExitLerper = new LerpHandler_Float();
            IconLerper = new LerpHandler_Float();
            IconLerper.SetLerp(true, 1f, 0f, 3f, false);

            this.bActive = true;

            // Each icon's source rect is filled in by reference from that side's primary skill
            // type.
            FendeMex.HeroInfo.HeroSpecials.HeroSpecialsLandBattle.GetHeroSkillPrimaryTypeToString(PlayerHeroSKill, ref IconLeft.DrawRect);
            FendeMex.HeroInfo.HeroSpecials.HeroSpecialsLandBattle.GetHeroSkillPrimaryTypeToString(EnemySkill, ref IconRight.DrawRect);

            float ClashRenderDistance = 200.0f;
            // The icons sit 200 pixels to each side of the display position.
            IconRight.vLocation = new Vector2(ClashRenderDistance, 0.0f);
            IconLeft.vLocation =new Vector2( -ClashRenderDistance, 0.0f);


            // A matching pair gets double the scale (6 against 3) and higher alpha (0.8 against
            // 0.5), and it sits lower on screen.
            if (PlayerHeroSKill == EnemySkill)
            {
               
                IconLeft.scale = 6.0f;
                IconRight.scale = 6.0f;

                IconLeft.SetAlpha(0.8f);
                IconRight.SetAlpha(0.8f);

                this.vLocation = new Vector2(512, 300);
                TgtScale = 6f;
            }
            else
            {
                ClashRenderDistance = 70.0f;

                IconLeft.scale = 3.0f;
                IconRight.scale = 3.0f;

                IconLeft.SetAlpha(0.5f);
                IconRight.SetAlpha(0.5f);

                this.vLocation = new Vector2(512, 100);
                TgtScale = 3f;
            }
            IconLeft.SetDrawOriginToCentre();
            IconRight.SetDrawOriginToCentre();

            

            // The logo receives the same matched or unmatched flag as the icons.
            clashlogo.ActivateClashLogo(PlayerHeroSKill == EnemySkill);


        }


        public void UpdateClashrenderobject(float DeltaTime)
        {
            if (this.bActive)
            {
                Timer += DeltaTime;
                // Exiting stops the exit lerp from being restarted on every frame after 1.3
                // seconds.
                if (Timer > 1.3f && !Exiting)
                {
                    Exiting = true;
                    ExitLerper.SetLerp(true, 0f, 1.0f, 3.0f, false);
                }

                plerp.OnUpdate(DeltaTime);
                ExitLerper.UpdateLerpHandler(DeltaTime);
                IconLerper.UpdateLerpHandler(DeltaTime);
                clashlogo.UpateClashLogo(DeltaTime);

                // Scale is recomputed every frame, so with TgtScale 3 and a pop value of 1.5 the
                // icons are drawn at 4.5.
                IconLeft.scale = TgtScale*plerp.CurrentValue;
                IconRight.scale = TgtScale*plerp.CurrentValue;
                // Compared against just under 1 rather than exactly 1, since the lerp may only
                // approach its target.
                if (ExitLerper.Value > 0.9999f)
                {
                    this.bActive = false;
                }
            }
        }


        public void DrawClashrenderobject(SpriteBatch pointspritebatch)
        {
            if (this.bActive)
            {
                // Exit progress from 0 to 1 lifts everything up to 400 pixels, so at 0.5 a display
                // at y 300 is drawn at y 100.
                Vector2 PositionOffset = new Vector2(0, ExitLerper.Value * -400.0f);


                clashlogo.DrawClashLogo(pointspritebatch, this.vLocation + PositionOffset);

                IconLeft.Draw(pointspritebatch, AssetContainer.UISheetThree, this.vLocation + PositionOffset);
                IconRight.Draw(pointspritebatch, AssetContainer.UISheetThree, this.vLocation + PositionOffset);
            }
        }
    }
}

#endregion

/*
 * Runs a full-screen gacha info overlay: a black backdrop fades in, a back button slides in from
 * the left, and a content view is shown. Gacha index 2 shows the hero-and-weapon list; any other
 * index shows the resource display. The caller calls UpdateBarrysSTuffManager each frame until it
 * returns true, and draws in between. A back-button tap starts the exit on the content view, the
 * backdrop and the button together, and completion is reported only once the backdrop fade
 * settles.
 */
using SEngine;
using FendeMex.LandBattles.SpecialAttack.AttackRender.AttackFullscreenBlackOut;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using FendeMex.GenericUI;

namespace FendeMex.TownMenu.MercenaryGacha.BarrysStuff
{
    class BarrysSTuffManager
    {
        BlackOut blackout;
        bool Exiting=false;
        UITextButton backbutton;
        Vector2 SidewaysOffset;
        LerpHandler_Float lerper;

        HerosAndSTuff heroesandstuff;
        ResourceGachaDisplay resources;

        public BarrysSTuffManager( int GachaIndex, Player player)
        {
            
            blackout = new BlackOut();
            backbutton = ButtonGetter.GetBackButton();

            blackout.SetAlpha(false, .3f, 0, .9f);
            blackout.SetAllColours(0, 0, 0);
            

            SidewaysOffset = Vector2.Zero;


            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, -1, 0, 3);
            // The button's X offset is the lerp value times 512, so a value of -1 puts it 512
            // units left and 0 puts it at its resting spot.
            SidewaysOffset.X = lerper.Value * 512;

            // Only one of heroesandstuff and resources is created here, and update, draw and exit
            // branch on which one is non-null.
            if (GachaIndex ==2)
            {
                heroesandstuff = new HerosAndSTuff(player);
            }
            else
            {
                resources = new ResourceGachaDisplay(GachaIndex == 1);
            }
        }



        public bool UpdateBarrysSTuffManager(float DeltaTime, Player player)
        {
            if (heroesandstuff != null)
            {
                heroesandstuff.UpdteHerosAndSTuff(player, DeltaTime);
            }
            else
            {
                resources.UpdateResourceGachaDisplay(DeltaTime);
            }
            blackout.UpdateColours(DeltaTime);

            lerper.UpdateLerpHandler(DeltaTime);
            SidewaysOffset.X = lerper.Value * 512;

            // Taps are taken only once the backdrop fade has settled and the exit has not begun,
            // so the button cannot fire twice or during the fade-in.
            if (!Exiting && blackout.fAlpha == blackout.fTargetAlpha)
            {
                if( backbutton.IsClicked(player.player.touchinput, SidewaysOffset, 0, 0))
                {
                    Exiting = true;

                    if (resources != null)
                    {
                        resources.Exit();
                    }
                    else
                    {
                        heroesandstuff.Exit();
                    }

                    blackout.SetAlpha(true, .3f, 1, 0);


                    lerper.SetLerp(false, -1, -1, 3, true);
                }
            }


            // The exit finishes when the backdrop reaches the alpha target set at the tap, and the
            // caller then gets true.
            if (Exiting && blackout.fAlpha == blackout.fTargetAlpha)
            {
                return true;
            }
            return false;
        }

        public void DrawBarrysSTuffManager(SpriteBatch pointspritebatch)
        {
            // The backdrop is drawn first so it sits behind the content and the button.
            blackout.DrawBlackOut(pointspritebatch);
            
            if (heroesandstuff != null)
            {
                heroesandstuff.DrawHerosAndSTuff();
            }
            else
            {
                resources.DrawResourceGachaDisplay();
            }

            backbutton.DrawButton(pointspritebatch, SidewaysOffset, 1f);

        }
    }
}

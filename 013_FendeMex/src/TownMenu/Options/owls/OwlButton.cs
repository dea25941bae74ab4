/*
 * One options-menu button: a sprite carried by a small owl that flies in from a random offset,
 * bobs in place, and reports its type when tapped. Its type comes from the construction index, and
 * ButtonData supplies the resting position, sprite rectangle and beak offset. Update and Draw
 * compute the same screen position: resting position, plus oscillator bob times FlightVariance,
 * plus the fly offset. Selvanex, Leaderboards and CloudSave drop to half alpha and give no result
 * while the server is not connected, and CloudSave also needs a sign-in.
 */
using System;
using Microsoft.Xna.Framework.Graphics;

using SEngine;
using SEngine.Input;
using Microsoft.Xna.Framework;
using SEngine.Objects;

namespace FendeMex.TownMenu.Options.owls
{
    class OwlButton : AnimatedGameObject
    {

        private LerpHandler_Vector2 FlyInOffset;

        public OwlButtonType owlbuttontype;

        private DualSinOscillator dualsinoscillator;

        private float FlightVariance;

        private Owl owl;

        private Vector2 ActualPosition;

        private Vector2 OffsetToBeak;

        /// <summary>
        /// This is never set back to false once true. It is set at construction and in FlyBackIn,
        /// and it is read only for CloudSave.
        /// </summary>
        private bool PlayerIsSgnedIn;

        public OwlButton(int Index, Player player)
        {
            FlyInOffset = new LerpHandler_Vector2();

            // The random start offset is X -400 to 399 and Y -800 to -501, lerped to zero over 0.6
            // to 0.798.
            this.FlyInOffset.SetLerp(true, new Vector2(Game1.Rnd.Next(-400, 400), Game1.Rnd.Next(-800, -500)), Vector2.Zero, Game1.Rnd.Next(300, 400) * 0.002f);

            this.scale = SceneData.PixelScale;

            FlightVariance = Game1.Rnd.Next(5, 10);

            dualsinoscillator = new DualSinOscillator(Game1.Rnd.Next(20, 50) * 0.01f, Game1.Rnd.Next(20, 50) * 0.01f, 1, 1);


            // Index must be a valid OwlButtonType value; OwlManager passes 0 to 8.
            owlbuttontype = (OwlButtonType)Index;

            ActualPosition = ButtonData.GetOwlTargetLocation(owlbuttontype);

            DrawRect = ButtonData.GetButtonRect(owlbuttontype, ref OffsetToBeak, player);

          
            

            owl = new Owl();


            if (owlbuttontype == OwlButtonType.CloudSave)
            {
                PlayerIsSgnedIn = player.socialData.HasSelvanexID;
            }

        }

        public void FlyBackIn(Player player)
        {
            this.FlyInOffset.SetLerp(false, Vector2.Zero, Vector2.Zero, Game1.Rnd.Next(300, 400) * 0.002f);

            if (owlbuttontype == OwlButtonType.CloudSave)
            {
                if (player.socialData.HasSelvanexID)
                {
                    PlayerIsSgnedIn = true;
                }
            }
        }

        /// <summary>
        /// Sideways picks an X of 1025 to 1400 in size with a random sign, and a Y of -200 to 199.
        /// Otherwise, X is -400 to 399 and Y is -800 to -501. For example, if Next gives -1100 and
        /// the coin gives 0, X becomes 1100.
        /// </summary>
        public void FlyOff(bool SideWays = true)
        {
            float X = Game1.Rnd.Next(-400, 400);
            float Y =Game1.Rnd.Next(-800, -500);

            if (SideWays)
            {
                X= Game1.Rnd.Next(-1400, -1024);

                if (Game1.Rnd.Next(0, 2) == 0)
                {
                    X = -X;
                }


                Y = Game1.Rnd.Next(-200, 200);
            }

            FlyInOffset.SetLerp(false
                , Vector2.Zero,
               new Vector2(X,Y),
               Game1.Rnd.Next(300, 400) * 0.002f);
        }

        public OwlButtonType UpdateOwlButton(float DeltaTime, TouchInput touchinput, Player player)
        {
            FlyInOffset.UpdateLerpHandler(DeltaTime);

            OwlButtonType ret = OwlButtonType.None;

            dualsinoscillator.UpdateDualSinOscillator(DeltaTime);





            // Hit testing uses the full drawn position, bob and fly offset included, so a moving
            // button is hit where it is drawn.
            Vector2 PositionToDraw = RenderMath.TranslateWorldSpaceToScreenSpace( ActualPosition + dualsinoscillator.CurrentOffset * FlightVariance + FlyInOffset.Value);

            if (touchinput.ReleaseTapArray[0].X >= 0)
            {
                if (MathStuff.CheckPointCollision(false,PositionToDraw, scale,DrawRect.Width, DrawRect.Height * Sengine.ScreenRatioUpwardsMultiplier.Y, touchinput.ReleaseTapArray[0]))
                {
                    // Facebook never reports a tap from here.
                    if (owlbuttontype != OwlButtonType.Facebook)
                    {
                        ret = owlbuttontype;
                    }
                }
            }

            owl.UpdateOwl(DeltaTime);



            if (owlbuttontype == OwlButtonType.Selvanex || owlbuttontype == OwlButtonType.Leaderboards || owlbuttontype == OwlButtonType.CloudSave)
            {
             





                // When offline, the button stays visible at half alpha and any tap on it is
                // dropped.
                if (Spring.Comms.SpringCommManager.Singleton.ConnectedToServer == false)
                {
                    fAlpha = 0.5f;

                    if (ret == OwlButtonType.Selvanex)
                    {
                        ret = OwlButtonType.None;
                    }

                    if (ret == OwlButtonType.Leaderboards)
                    {
                        ret = OwlButtonType.None;
                    }

                    if (ret == OwlButtonType.CloudSave)
                    {
                        ret = OwlButtonType.None;
                    }
                }
                else
                {
                    fAlpha = 1;

                    // CloudSave is tappable if the stored sign-in flag is set or
                    // SpringCenterManager reports a sign-in now. Otherwise, it is dimmed and the
                    // tap is dropped.
                    bool Tap = true;

                    if (owlbuttontype == OwlButtonType.CloudSave)
                    {
                        

                        if (PlayerIsSgnedIn == false)
                        {
                            Tap = false;
                        }
                        

                        if (SpringCenterManager.Instance().IsSignedIn())
                        {
                            Tap = true;
                        }

                        if (Tap == false)
                        {
                            ret = OwlButtonType.None;

                            fAlpha = 0.5f;
                        }
                    }
                    
                }
            }


            


            return ret;
        }

        public void DrawOwlButton(SpriteBatch pointspritebatch)
        {
            Vector2 PositionToDraw = RenderMath.TranslateWorldSpaceToScreenSpace( ActualPosition + dualsinoscillator.CurrentOffset *FlightVariance+ FlyInOffset.Value);

            this.vLocation = PositionToDraw;

            //draw owl sitting
            owl.DrawOwl(pointspritebatch, PositionToDraw + this.OffsetToBeak);



            this.Draw(pointspritebatch, AssetContainer.UISheet);
        }

    }
}

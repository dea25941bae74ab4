/*
 * Shows newly found heroes after a raid. HeroViewFrameManager slides a waves frame in and out. It
 * may also drag the hero icons upward so their top edge sits at 30% of the screen height.
 * NewHeroFoundViewManager wraps it and hands the heroes over when the screen finishes. Each update
 * advances both lerpers before the icons and the frame. The exit comes from the frame, and
 * completion from the slide-out passing 768.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.TownMenu.Recruitment.Heroes.HeroIcons;
using FendeMex.TownMenu.MapViewer;
using FendeMex.HeroInfo;
#endregion


namespace FendeMex.TownMenu.ReturnFromRaid.NewHeroFoundView
{
    class HeroViewFrameManager
    {
        WavesFrame frame;
        public Vector2 Offset;
        LerpHandler_Float lerper;
        HeroIconManager heroicons;
        bool Exiting;

        LerpHandler_Float lerperForHeroCentering;
        public HeroViewFrameManager(Player player, ref HSData hsdata)
        {
            //Heroicons            
            heroicons = new HeroIconManager(player, 3.0F, true, ref hsdata, out float HeroTopEdge, out _, false, false);
            //Do I need to drag?
            HeroTopEdge = -(HeroTopEdge- (Sengine.ReferenceScreenRes.Y*0.3f));


            lerperForHeroCentering = new LerpHandler_Float();
            // Only a negative result starts the drag. An edge already at or above the 30% line
            // leaves the centring lerper unset.
            if (HeroTopEdge < 0)
            {              
                lerperForHeroCentering.SetLerp(false, 0, HeroTopEdge,3.0f,false);
            }

            frame = new WavesFrame(RETURNFROMRAID_STATE.Frame_NewHero, player);

            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, Sengine.ReferenceScreenRes.Y, 0, 3.0f,false);
            Offset = new Vector2(0, lerper.Value);

            Exiting = false;
        }

        public bool UpdateHeroViewFrameManager(float DeltaTime, Player player)
        {
            bool Complete = false;

         
            //Drag
            lerperForHeroCentering.UpdateLerpHandler(DeltaTime);
            lerper.UpdateLerpHandler(DeltaTime);
            Offset = new Vector2(0, lerper.Value);

            // The icons use their reveal update here.
            heroicons.UpdateHeroIconManagerForReveal(DeltaTime);

            //WavesFrame
            bool a = false;
            bool exittapped = false;
            bool ab = false;
            {
                bool IsnewHeroExit;
                frame.UpdateWavesFrame(player, ref a, ref exittapped, Offset, DeltaTime,ref ab,false);
                if ((exittapped) || (IsnewHeroExit = a))
                {
                    // The guard limits the lerp restart to the first exit report.
                    if (Exiting == false)
                    {
                        Exiting = true;
                        lerper.SetLerp(false, 0, 1200f, 3.0f,false); //Slide back down
                    }
                }
            }

            if (Exiting)
            {
                if (lerper.Value > 768f)
                {
                    Complete = true;
                }
            }

            return Complete;
        }

        public void PreDrawHeroViewFrameManager(SpriteBatch pointspritebatch)
        {
            frame.PreDrawWavesFrame(pointspritebatch, Offset);
        }

        public void DrawHeroViewFrameManager(SpriteBatch  pointspritebatch)
        {
            // Icons get the slide offset plus 184 across and the centring lerp's value down. They
            // are drawn before the frame's main pass.
            heroicons.DrawHeroIconManager(pointspritebatch, Offset + new Vector2(184, lerperForHeroCentering.Value));

            frame.DrawWavesFrame(pointspritebatch, Offset,false);
        }
    }


    class NewHeroFoundViewManager
    {
        HeroViewFrameManager heroviewframe;
        /// <summary>
        /// hsdata arrives by value and is passed on by ref to the frame manager.
        /// </summary>
        public NewHeroFoundViewManager(Player player, HSData hsdata)
        {
            heroviewframe = new HeroViewFrameManager(player, ref hsdata);
        }

        public bool UpdateNewHeroFoundViewManager(float DeltaTime, Player player)
        {
            bool Complete = heroviewframe.UpdateHeroViewFrameManager(DeltaTime, player);

            // Completion stays true on every call after it is reached, so the transfer runs on
            // each such call. Update only until the first true.
            if (Complete)
            {
                player.herostatusinfo.TransferHeroesAfterRevealScreen(player);
            }

            return Complete;           
        }

        public void DrawNewHeroFoundViewManager(SpriteBatch pointspritebatch)
        {
            // The frame's pre-draw comes before the icons and the frame's main pass.
            heroviewframe.PreDrawHeroViewFrameManager(pointspritebatch);
            //Hero
            heroviewframe.DrawHeroViewFrameManager(pointspritebatch);
        }
    }
}//EOF

/*
 * Runs the land-battle power-unlock screen. A waves frame slides in vertically with the skill icon
 * drawn over it. The update returns true once the frame has reported an exit and the slide-out
 * passes 768. Both slides use a duration argument of 1. DrawHeroViewFrameManager does its own
 * pre-draw, so one draw call is enough.
 */
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using Microsoft.Xna.Framework;
using FendeMex.TownMenu.MapViewer;
using FendeMex.HeroInfo;
using HeroSpecials = FendeMex.HeroInfo.HeroSpecials;

namespace FendeMex.TownMenu.ReturnFromRaid.LB_PowerUnlocked
{
    class PowerUnlockFrame
    {
        WavesFrame frame;
        public Vector2 Offset;
        LerpHandler_Float lerper;
        LandBattleIcon landbattleicon;
        bool Exiting;

        LerpHandler_Float lerperForHeroCentering;
        public PowerUnlockFrame(Player player, HeroSpecials.HeroSkillPrimaryType skilltoshow)
        {
            landbattleicon = new LandBattleIcon(skilltoshow);
            float oneithink = 300;
            lerperForHeroCentering = new LerpHandler_Float();
            if (oneithink < 0)
            {
                lerperForHeroCentering.SetLerp(false, 0, oneithink, 3.0f, false);
            }

            frame = new WavesFrame(RETURNFROMRAID_STATE.Frame_NewLBPower, player);

            lerper = new LerpHandler_Float();
            // The slide-in is set up with the reference screen height and 0, and Offset starts at
            // its value.
            lerper.SetLerp(true, Sengine.ReferenceScreenRes.Y, 0, 1, false);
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

            //WavesFrame
            bool a = false;
            bool exittapped = false;
            bool ab = false;
            {
                bool IsnewHeroExit;
                frame.UpdateWavesFrame(player, ref a, ref exittapped, Offset, DeltaTime, ref ab, false);
                // Exit comes from either flag. The Exiting guard makes the lerp restart happen
                // once.
                if ((exittapped) || (IsnewHeroExit = a))
                {
                    if (Exiting == false)
                    {
                        Exiting = true;
                        lerper.SetLerp(false, 0, 1200f, 1, false); //Slide back down
                    }
                }
            }

            if (Exiting)
            {
                // True on this call and on every later one once the value passes 768.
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

        public void DrawHeroViewFrameManager(SpriteBatch pointspritebatch)
        {
            frame.PreDrawWavesFrame(pointspritebatch, Offset);

            frame.DrawWavesFrame(pointspritebatch, Offset, false);

            // The icon is drawn after both frame passes. LandBattleIcon drops the 184 in X and
            // keeps only Y.
            landbattleicon.DrawLandBattleIcon(pointspritebatch, Offset+new Vector2(184, lerperForHeroCentering.Value));
        }
    }
}

/*
 * Slides the recruit detail view, a frame and a set of stat bars, along X with a float lerp. The
 * view comes in from -200 to 0 when built, and Exit sends it from 0 to -400.
 * UpdateRecDetailViewManager must run each frame for the slide to advance. Both parts are drawn at
 * the current lerp value, at height 90.
 */
using Microsoft.Xna.Framework;
using SEngine;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.TownMenu.Recruitment.Heroes.HeroDetailView;
using FendeMex.TownMenu.Recruitment.WeaponsAssignment;

namespace FendeMex.TownMenu.Recruitment.Recruitment.RecruitDetailView
{
    class RecDetailViewManager
    {
        HeroStatBarsMain uibars;
        LerpHandler_Float lerper;
        RecruitFrame recruitframe;

        public RecDetailViewManager(Player player)
        {
            uibars = new HeroStatBarsMain();
            // The stat bars are filled once from the player at construction; nothing here
            // refreshes them later.
            uibars.SetValuesForRecruits(player);

            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, -200, 0, 3);
            recruitframe = new RecruitFrame();
        }

        public void Exit()
        {
            lerper.SetLerp(false, 0, -400, 3);
        }

        public void UpdateRecDetailViewManager(float DeltaTime)
        {
            lerper.UpdateLerpHandler(DeltaTime);
        }

        public void DrawRecDetailViewManager(SpriteBatch pointspritebatch, Vector2 MasterOffset)
        {
            float HeightOffset = 200;

            HeightOffset = 90;
            recruitframe.DrawRecruitFrame(pointspritebatch, MasterOffset + new Vector2(lerper.Value, HeightOffset)); 

            // The stat bars sit 125 to the right of the frame and share its slide offset.
            uibars.DrawHeroStatBarsMain(pointspritebatch, MasterOffset + new Vector2(125 + lerper.Value, HeightOffset));
        }
    }
}

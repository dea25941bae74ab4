/*
 * Runs the recruitment screen: the recruitment panel, the detail view and two swap buttons leading
 * to the weapons and hero screens. Each update advances the slide lerp and updates the panel at
 * the clamped offset. It then polls both buttons and advances the detail view. The first swap
 * press while not exiting records the next screen type in RecruitmentOverlayManager, exits the
 * detail view, reverses the lerp and sets IsExiting. After that, the method returns true once the
 * lerp value is at or above 0, telling the caller the swap can finish.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace FendeMex.TownMenu.Recruitment.Recruitment
{
    class RecruitmentManager
    {
        RecruitmentPanel recruitmentpanel;
        WeaponsAssignment.SwapButton swapToWeaponsbutton;
        WeaponsAssignment.SwapButton swapToHeroesbutton;

        LerpHandler_Float lerper;
        Vector2 CurrentOffset;
        public bool IsExiting;
        RecruitDetailView.RecDetailViewManager recruitmentdetailviewmanager;

        public RecruitmentManager(float ParentScale, Player player
        , bool IsFirstRun)
        {
            recruitmentpanel = new RecruitmentPanel(ParentScale, player);
            swapToWeaponsbutton = new WeaponsAssignment.SwapButton(ParentScale, true, false);
            swapToHeroesbutton = new WeaponsAssignment.SwapButton(ParentScale, false, true);

            lerper = new LerpHandler_Float();

            // Slide distance = half the scaled panel width + half the screen width - (screen width
            // - panel X). For instance, an 852-wide panel, a 1920 reference width and panel X of
            // 1000 give 426 + 960 - 920 = 466.
            float LerpOnDistance = recruitmentpanel.DrawRect.Width * recruitmentpanel.scale;
            LerpOnDistance *= 0.5f;
            LerpOnDistance += Sengine.ReferenceScreenRes.X * 0.5f;
            LerpOnDistance -= Sengine.ReferenceScreenRes.X - recruitmentpanel.vLocation.X;

            lerper.SetLerp(true,
                0,
                -LerpOnDistance,
                3);

            IsExiting = false;

            if (IsFirstRun)
            {
                SetUpForFirstScreenAccess();
            }

            recruitmentdetailviewmanager = new RecruitDetailView.RecDetailViewManager(player);
        }

        public void SetUpForFirstScreenAccess()
        {
            swapToWeaponsbutton.initializeonNewScreen();
            swapToHeroesbutton.initializeonNewScreen();
        }

        public bool UpdateRecruitmentManager(float DeltaTime, Player player, Vector2 MasterOffset
            , FendeMex.TownMenu.Army.TownArmyManager townarmymanager, PopOutVikingManager popoutvikingmanager)
        {
            bool CompleteExit = false;

            lerper.UpdateLerpHandler(DeltaTime);
            // Positive lerp values are clamped to 0, so the panel offset never goes right of its
            // resting start.
            CurrentOffset = new Vector2(MathHelper.Min(lerper.Value, 0), 0);

            recruitmentpanel.UpdateRecruitmentPanel(DeltaTime, player, MasterOffset + CurrentOffset, townarmymanager,
              popoutvikingmanager);

            // The buttons get a zero offset, so they do not slide with the panel.
            bool swappedtoweapons = swapToWeaponsbutton.UpdateSwapButton(Vector2.Zero, player, DeltaTime);
            bool swappedtoheroes = swapToHeroesbutton.UpdateSwapButton(Vector2.Zero, player, DeltaTime);
            recruitmentdetailviewmanager.UpdateRecDetailViewManager(DeltaTime);

            // IsExiting makes only the first swap take effect. If both buttons fire on the same
            // frame, weapons wins.
            if ((swappedtoweapons || swappedtoheroes) && !IsExiting)
            {
                if (swappedtoweapons)
                {
                    RecruitmentOverlayManager.nextrecruitscreentype = WeaponsAssignment.RecruitButtonType.Weapons;
                }
                else
                {
                    RecruitmentOverlayManager.nextrecruitscreentype = WeaponsAssignment.RecruitButtonType.Hero;
                }

                recruitmentdetailviewmanager.Exit();
                IsExiting = true;
                lerper.SetLerp(false,
                   0,
                    1024, 3, true);
            }

            if (IsExiting)
            {
                if (lerper.Value >= 0)
                {
                    CompleteExit = true;
                }
            }

            return CompleteExit;
        }

        /// <summary>
        /// Only the two buttons are sent off-screen here; the panel and detail view are left as
        /// they are.
        /// </summary>
        public void PlayerIniatedExitBackToTown()
        {
            swapToWeaponsbutton.LerpOffFinalExit();
            swapToHeroesbutton.LerpOffFinalExit();
        }

        public void PreDrawRecruitmentManager(SpriteBatch pointspritebatch, Vector2 MasterOffset)
        {

        }

        public void DrawRecruitmentManager(SpriteBatch pointspritebatch, Vector2 MasterOffset, Player player)
        {
            // The panel is drawn 30 further right than the offset its update uses for tap
            // hit-testing.
            recruitmentpanel.DrawRecruitmentPanel(pointspritebatch, MasterOffset + CurrentOffset + new Vector2(30, 0), player);

            recruitmentdetailviewmanager.DrawRecDetailViewManager(pointspritebatch, MasterOffset);


            // The buttons are drawn last, above the panel and the detail view.
            swapToWeaponsbutton.DrawSwapButton(pointspritebatch);
            swapToHeroesbutton.DrawSwapButton(pointspritebatch);
        }
    }
}

/*
 * Draws one special-attack button, made of a frame, a skill icon and, for non-passive skills, a
 * smaller power-up icon. Each update compares the bar contents with the skill's cost and switches
 * the ready look of all three parts only when readiness changes. It also returns whether the icon
 * was tapped, checked only while SpecialAttackLerperForAllUI is 0. Drawing resets the shared glow
 * flag so the next frame's first update can advance the glow.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.HeroInfo;
using FendeMex.HeroInfo.HeroSpecials;
using FendeMex.LandBattles.LandBattleTutorials;

namespace FendeMex.LandBattles.SpecialAttack.SpecialButton
{
    class ButtonRenderer : GameObject
    {

        public ButtonRendererMainIcon buttonrenderericon;
        public bool IsReady;
        ButtonRendererFrame frame;
        public HEROSKILL heroSkill;
        public int heroLevel;


        /// <summary>
        /// The cost is fixed for the button's lifetime and is compared each frame against the
        /// truncated bar contents.
        /// </summary>
        public int CostOfAttack;

        /// <summary>
        /// Stays null for empty slots and for passive skills, so every use checks it for null.
        /// </summary>
        GameObject MiniIcon;

        bool IsNowReady;

        public ButtonRenderer(int ButtonIndex, HEROSKILL _heroskill, int _heroLevel)
        {
            heroLevel = _heroLevel;
            heroSkill = _heroskill;

            CostOfAttack = HeroSpecialsLandBattle.GetCostForSpecial(heroSkill);

            if (staticbuttonbits.buttonglow == null)
            {
                staticbuttonbits.buttonglow = new ButtonGlowForReadyPower();
            }

            buttonrenderericon = new ButtonRendererMainIcon(heroSkill);
            // Buttons are spaced 100 apart; index 0 sits at x 100 and index 3 at x 400.
            vLocation = new Vector2(100 + (ButtonIndex * 100), 0);

            frame = new ButtonRendererFrame();

            if (_heroskill != HEROSKILL.None)
            {
                if (HeroSpecialsLandBattle.IsThisHeroSkillPassiveLandBattle(_heroskill))
                {
                }
                else
                {
                    MiniIcon = new GameObject();
                    Vector3 description = Vector3.Zero;
                    // The call fills MiniIcon's DrawRect with the region for this skill and level.
                    landBattlePowerUpData.GetDescriptorForThisPowerUp(_heroskill, _heroLevel, ref description, ref MiniIcon.DrawRect);
                    MiniIcon.scale = 2;
                    MiniIcon.SetDrawOriginToCentre();
                    // The main icon's origin is added to the mini icon's own centred origin before
                    // drawing.
                    MiniIcon.DrawOrigin += buttonrenderericon.DrawOrigin;
                    // The mini icon starts in its not-ready look.
                    SetMiniIcon(false);
                }
            }
        }

        void SetMiniIcon(bool IsReady)
        {
            if (MiniIcon != null)
            {
                IsNowReady = IsReady;
                if (IsReady)
                {
                    // Ready: the colours and alpha are set with animated values.
                    MiniIcon.SetColours(true, 0.1f, 1, 1, 1, 1, 1, 1);
                    MiniIcon.SetAlpha(true, 0.2f, 0.4f, 1);
                }
                else
                {
                    // Not ready: a fixed light grey at 0.4 alpha.
                    MiniIcon.SetAllColours(0.8f, 0.8f, 0.8f);
                    MiniIcon.SetAlpha(0.4f);
                }
            }
        }

        public bool UpdateButtonRenderer(float DeltaTime, Player player, int CurrentBarContents, Vector2 Offset, bool IsLerpedOn)
        {
            buttonrenderericon.UpdateColours(DeltaTime);
                
            if (MiniIcon != null)
            {
                MiniIcon.UpdateColours(DeltaTime);
            }
          
            // The button becomes ready when the bar meets its cost, for example contents 45
            // against cost 30. Buttons with HEROSKILL.None never become ready.
            if (CurrentBarContents >= CostOfAttack )
            {
                            if (!IsReady)
                            {
                                if (heroSkill != HEROSKILL.None)
                                {
                                    IsReady = true;
                                    frame.SetActive(IsReady);
                                    buttonrenderericon.SetActive(IsReady);
                                    SetMiniIcon(IsReady);
                                }
                            }
            }
            else
            {
                if (IsReady)
                {
                    IsReady = false;
                    frame.SetActive(IsReady);
                    buttonrenderericon.SetActive(IsReady);
                    SetMiniIcon(IsReady);
                }
            }

            // The shared glow advances only if a draw has cleared the flag since the last update.
            if (!staticbuttonbits.HasBeenUpdated)
            {
                staticbuttonbits.HasBeenUpdated = true;
                    staticbuttonbits.buttonglow.UpdateButtonGlowForReadyPower(DeltaTime);
            }

            bool ReturneBool = false;
            // Taps are ignored while the shared special-attack UI lerper is away from 0.
            if (SpecialAttackManager.SpecialAttackLerperForAllUI == 0)
            {
                 ReturneBool = buttonrenderericon.UpdateButtonRendererMainIcon(player,DeltaTime, Offset + vLocation, IsLerpedOn);
            }
            return ReturneBool;
        }

        public void DrawButtonRenderer(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            // Clears the shared flag so the glow can advance again on the next update.
            staticbuttonbits.HasBeenUpdated = false;
            Offset += vLocation;

           
            frame.DrawButtonRendererFrame(pointspritebatch, Offset);

            buttonrenderericon.DrawButtonRendererMainIcon(pointspritebatch, Offset);

            if (MiniIcon != null)
            {
                MiniIcon.Draw(pointspritebatch, AssetContainer.UISheetThree, Offset);
            }
        }
    }
}

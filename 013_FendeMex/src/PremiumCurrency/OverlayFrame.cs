/*
 * Shows one modal overlay at a time by pairing a fading background with a layout state machine.
 * ActivateNewFrame fades the background in and chooses a layout from the request type. Update then
 * advances both each frame and passes any button the layout reports back through a ref parameter.
 * It also starts the fade-out when the layout asks for it. The overlay counts as finished only
 * after the background has faded out and every layout has lerped out, so callers keep calling
 * Update until it returns false.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.PremiumCurrency.FSM;
using FendeMex.PremiumCurrency.Layout;
using FendeMex.Iap;

namespace FendeMex.PremiumCurrency
{
    class OverlayFrame
    {

        /// <summary>
        /// Holds the request type from the most recent activation and stays None until
        /// ActivateNewFrame sets it.
        /// </summary>
        IAPType frameType = IAPType.None;
        FadingBackground fadingBg;

        LayoutFSM layoutFSM;

        # region constructor
        public OverlayFrame()
        {
            fadingBg = new FadingBackground();
            layoutFSM = new LayoutFSM();
        }

        # endregion

        /// <summary>
        /// CannotAffordBoatSeat and CannotAffordBoat share one layout. A type with no case, such as
        /// None, leaves the layout state machine untouched, but the background still fades in.
        /// </summary>
        public void ActivateNewFrame(IAPType iaptype, Player player)
        {
            fadingBg.FadeIn();
            frameType = iaptype;
            switch (frameType)
            {
                case IAPType.Mercenaries:
                    layoutFSM.InitState(LAYOUT_TYPE.MERCENARIES, player);
                    break;

                case IAPType.CannotAffordBoatSeat:
                case IAPType.CannotAffordBoat:
                    layoutFSM.InitState(LAYOUT_TYPE.CANNOTAFFORDBOATORSEATS, player);
                    break;

                case IAPType.CannotEquipSameWeapon:
                    layoutFSM.InitState(LAYOUT_TYPE.CANNOTEQUIPSAMEWEAPON, player);
                    break;

                case IAPType.EquipmentInformation:
                    layoutFSM.InitState(LAYOUT_TYPE.EQUIPMENTINFORMATION, player);
                    break;

                case IAPType.EquipmentMerge:
                    layoutFSM.InitState(LAYOUT_TYPE.EQUIPMENTMERGE, player);
                    break;

                case IAPType.EquipmentSell:
                    layoutFSM.InitState(LAYOUT_TYPE.EQUIPMENTSELL, player);
                    break;

                case IAPType.EquipmentBrokenDiscard:
                    layoutFSM.InitState(LAYOUT_TYPE.EQUIPMENTBROKENDISCARD, player);
                    break;


                case IAPType.BoatNotUnlockedForPurchase:
                    layoutFSM.InitState(LAYOUT_TYPE.BOATNOTUNLOCKEDYET, player);
                    break;

                case IAPType.BoatSeatsAtMax:
                    layoutFSM.InitState(LAYOUT_TYPE.BOATSEATSMAX, player);
                    break;

                case IAPType.ConfirmBoatPurchase:
                    layoutFSM.InitState(LAYOUT_TYPE.BUYNEWBOAT, player);
                    break;

                case IAPType.HeroLevelUp:
                    layoutFSM.InitState(LAYOUT_TYPE.LEVELUPHERO, player);
                    break;

                case IAPType.HeroEvolve:
                    layoutFSM.InitState(LAYOUT_TYPE.EVOLVEHERO, player);
                    break;

                case IAPType.IAPOnly:
                    layoutFSM.InitState(LAYOUT_TYPE.HACKSILVERPURCHASE, player);
                    break;

                case IAPType.AlchemistInfo:
                    layoutFSM.InitState(LAYOUT_TYPE.ALCHEMISTINFO, player);
                    break;

                case IAPType.ReclaimStaminaForHackSilver:
                    layoutFSM.InitState(LAYOUT_TYPE.RECLAIMSTAMINAFORHACKSILVER, player);
                    break;


                default: break;
            }

        }

        /// <summary>
        /// Only the background's fade-out starts here; the layout state machine is not called, so
        /// check IsFullyDeactivated to know when the whole overlay has gone.
        /// </summary>
        public void Deactivate()
        {
            fadingBg.FadeOut();
        }

        public bool IsFullyDeactivated()
        {
            return fadingBg.HasFadedOut() && HasAllLayoutsLerpedOut();
        }
        public bool HasAllLayoutsLerpedOut()
        {
            return layoutFSM.HaveAllLayoutsLerpedOut();
        }
        /// <summary>
        /// Returns false once the background has faded out and all layouts have lerped out, and
        /// true otherwise. The background is updated before that check, so the frame in which its
        /// fade ends is the frame that reports false and skips the layout update.
        /// </summary>
        public bool Update(float DeltaTime, Player player, ref BUTTON_RESULT refButtonResult)
        {
            fadingBg.UpdateFadingBackground(DeltaTime);
            if (fadingBg.HasFadedOut() && HasAllLayoutsLerpedOut())
                return false;

            bool requesetFadingBgLerpOut;

            BUTTON_RESULT newresult = layoutFSM.Update(DeltaTime, player, out requesetFadingBgLerpOut);

            // Only a result other than NONE overwrites the caller's value, so a press survives
            // later frames with no press until the caller resets it.
            if (newresult != BUTTON_RESULT.NONE)
                refButtonResult = newresult;

            // The layout decides when the background should fade out, through this out flag and
            // not through a button result.
            if (requesetFadingBgLerpOut)
                Deactivate();

            return true;
        }
        /// <summary>
        /// The background is drawn first so the layout appears on top of it.
        /// </summary>
        public void DrawFrame(SpriteBatch pointspritebatch)
        {
            fadingBg.DrawFadingBackground(pointspritebatch);
            layoutFSM.Draw(pointspritebatch);
        }



    }
}

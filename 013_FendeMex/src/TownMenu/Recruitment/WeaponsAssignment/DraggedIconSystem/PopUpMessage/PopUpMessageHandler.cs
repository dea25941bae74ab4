/*
 * Thin wrapper that keeps the assignment result and forwards construction, update and drawing to
 * one PopUpHandler.
 */
using SEngine.Input;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Weapons;

namespace FendeMex.TownMenu.Recruitment.WeaponsAssignment.DraggedIconSystem.PopUpMessage
{
    class PopUpMessageHandler
    {
        TryToAssignWeaponResult typeofpopup;

        PopUpHandler placeholderclass;

        string TempString;

        public PopUpMessageHandler(TryToAssignWeaponResult trytoassignweaponresult, Player player, Weapon weapon = Weapon.None)
        {
            typeofpopup = trytoassignweaponresult;

            placeholderclass = new PopUpHandler(typeofpopup, weapon, player);
        }

        /// <summary>
        /// The out value is set to false before anything else. The return value is the handler's
        /// completion flag, and touch input is emptied on every update whatever that flag is.
        /// </summary>
        public bool UpdatePopUpMessageHandler(TouchInput touchinput, float DeltaTime, out bool PlacemantWasMade_NotCancelled)
        {
            PlacemantWasMade_NotCancelled = false;
            bool fgfgf = placeholderclass.UpdatePopUpHandler(DeltaTime, touchinput);

            touchinput.EmptyTouchInput(false);
            return fgfgf;
        }
        public void DrawPopUpMessageHandler(SpriteBatch pointspritebatch)
        {
            placeholderclass.DrawPopUpHandler(pointspritebatch);
        }
    }
}

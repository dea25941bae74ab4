/*
 * A game object that shows a single localized text button (text 879), reports a click on it, and
 * draws it, at vLocation shifted by the caller's Offset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using SEngine;
using SEngine.Localization;
using FendeMex.GenericUI;

namespace FendeMex.LandBattles.SiegeTower.UpgadeSiegeTower.ManagerSiegeTowerView.HeroView
{
    class HeroAssignButton : GameObject
    {
        UITextButton button;

        public HeroAssignButton() : base()
        {
            this.DrawRect = new Rectangle(481, 357, 59, 59);

            button = new UITextButton(Localization.GetText(879), 1);
        }

        public bool UpdateHeroAssignButton(Player player, Vector2 Offset) 
        {
            bool ReturnValue = false;

            // The hit test uses the same Offset + vLocation position as DrawHeroAssignButton, so
            // the tap area matches where the button is drawn.
            ReturnValue = button.IsClicked(player.player.touchinput, Offset + vLocation);

            return ReturnValue;
        }

        public void DrawHeroAssignButton(SpriteBatch pointspritebatch, Vector2 Offset) 
        {
            button.DrawButton(pointspritebatch, Offset + vLocation, 1);
        }
    }
}

/*
 * Holds a constructor and update and draw hooks for a tutorial hand at the attack icon. All of
 * them have empty bodies, so using this class has no effect.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using SEngine;
using FendeMex.TownMenu;

namespace FendeMex.Game.AttackButton
{
    internal class TutorialHandForAttachIcon
    {
        public TutorialHandForAttachIcon()
        {
        }

        public void UpdateTutorialHandForAttachIcon(float DeltaTime)
        {
        }

        public void DrawTutorialHandForAttachIcon(SpriteBatch pointspritebatch, Vector2 PositionOfAttackIcon)
        {
        }
    }
}

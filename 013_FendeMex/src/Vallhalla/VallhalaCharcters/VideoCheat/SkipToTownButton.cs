/*
 * Wraps an OwlButton as the exit button of the video view. Each update polls the owl with the
 * player's touch input; any result other than None is reported as an exit and sends the owl flying
 * off.
 */
using Android.Util;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using Vector2 = Microsoft.Xna.Framework.Vector2;
using Vector3 = Microsoft.Xna.Framework.Vector3;
using Vector4 = Microsoft.Xna.Framework.Vector4;

using SEngine;
using SEngine.Objects;

using FendeMex.TownMenu.Options.owls;
using FendeMex.Vallhalla;

namespace FendeMex.Vallhalla.VallhalaCharcters.VideoCheat
{
    class SkipToTownButton
    {
        OwlButton owlbutton;
        

        public SkipToTownButton(Player player)
        {
            owlbutton = new OwlButton(7,player);

        }

        public bool UpdateSkipToTownButton(float DeltaTime,Player player)
        {
            bool Exitis = false;

            var OwlResultsButtonType = owlbutton.UpdateOwlButton(DeltaTime, player.player.touchinput,player);

            // The specific button type is ignored. FlyOff(true) starts on the same frame that true
            // is returned, so the caller sees the exit at once.
            if (OwlResultsButtonType != OwlButtonType.None)
            {
                Exitis = true;
                owlbutton.FlyOff(true);              
            }

            return Exitis;
        }

        public void DrawSkipToTownButton(SpriteBatch pointspritebatch)
        {
            owlbutton.DrawOwlButton(pointspritebatch);
        }
    }
}

/*
 * Holds no state and does nothing. The constructor, UpdateSpendHackSilverButton and
 * DrawSpendHackSilverButton all have empty bodies, so creating or calling it has no effect on the
 * scene. Its update and draw methods take no arguments, so they need no time, player or sprite
 * batch.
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
using FendeMex.GenericUI;
using FendeMex.TownMenu.Options.owls;

namespace FendeMex.Vallhalla.VallhalaCharcters.VideoCheat
{
    class SpendHackSilverButton
    {
        public SpendHackSilverButton()
        {

        }

        public void UpdateSpendHackSilverButton()
        { 
        
        }

        public void DrawSpendHackSilverButton()
        {
        
        }
    }
}

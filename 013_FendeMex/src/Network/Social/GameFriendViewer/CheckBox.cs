/*
 * Draws a tickable square: a black square with a smaller white square over it, forming a black
 * border, plus a tick from the UI sheet when IsTicked is set. The three sprites are static and
 * built by the first constructor call, so every check box shares them and differs only in IsTicked
 * and the offset it is drawn at.
 */
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.TownMenu.Recruitment.Heroes;
using HeroIcons = FendeMex.TownMenu.Recruitment.Heroes.HeroIcons;

namespace FendeMex.Network.Social.GameFriendViewer
{
    class CheckBox
    {
        static GameObject BlackBox;
        static GameObject WhiteBox;
        static GameObject Tick;

        public bool IsTicked;

        public CheckBox()
        {
            IsTicked = false;

            // The null test makes the sprite setup run once; later instances reuse the shared
            // objects.
            if (BlackBox == null)
            {
                BlackBox = new GameObject();
                BlackBox.DrawRect = Game1.WHitePixelRect;
                BlackBox.SetDrawOriginToCentre();
                BlackBox.SetAllColours(0f, 0f, 0f);

                WhiteBox = new GameObject();
                WhiteBox.DrawRect = Game1.WHitePixelRect;
                WhiteBox.SetDrawOriginToCentre();
                WhiteBox.SetAllColours(1f, 1f, 1f);

                Tick = new GameObject();
                Tick.DrawRect = HeroIcons.staticContainer.BlueTickRect;
                Tick.scale = 3f;
                Tick.SetDrawOriginToCentre();
                Tick.SetAllColours(0f, 0f, 0f);

                //SIZE EXPANDED FOR QRAPHIC RES
                BlackBox.scale = 30;
                WhiteBox.scale = 24;
                Tick.scale = 2f;
            }
        }

        public void SetTicked(bool TickON)
        {
            IsTicked = TickON;
        }

        public void DrawCheckBox(SpriteBatch pointspritebatch, Microsoft.Xna.Framework.Vector2 Offset)
        {
            // Order matters: the white square must be drawn after the black one to sit on top of
            // it, and the tick after both.
            BlackBox.Draw(pointspritebatch, AssetContainer.SpriteSheet, Offset);
            WhiteBox.Draw(pointspritebatch, AssetContainer.SpriteSheet, Offset);

            if (IsTicked)
            {
                Tick.Draw(pointspritebatch, AssetContainer.UISheet, Offset);
            }
        }
    }
}

/*
 * Draws a hack-silver icon with 15 small sparkles rising over it. The icon's scale and sprite
 * width set the area sparkles spawn in, so SetScale must pass the new scale on to each sparkle.
 * Updates and draws are forwarded to the sparkles, and the sparkles are drawn after the icon so
 * they appear on top.
 */
using System.Collections.Generic;
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Audio;

namespace FendeMex.GenericUI
{
    class HackSilver : GameObject
    {
        List<HackSilverSparkle> sparkles;

        public HackSilver(float Scale)
        {
            // 12 × 12 source sprite. Its width is passed to each sparkle to size the spawn area.
            DrawRect = new Rectangle(329, 0, 12, 12);

            scale = Scale;
            SetDrawOriginToCentre();
            sparkles = new List<HackSilverSparkle>();

            for (int i = 0; i < 15; i++)
            {
                HackSilverSparkle Newsparkle = new HackSilverSparkle(Scale, DrawRect.Width);
                sparkles.Add(Newsparkle);
            }
        }

        /// <summary>
        /// Re-sizes the icon and every sparkle's spawn width. Sparkles already in flight keep their
        /// size until they next respawn.
        /// </summary>
        public void SetScale(float NewScale)
        {
            scale = NewScale;
            for (int i = 0; i < sparkles.Count; i++)
            {
                sparkles[i].SetScale(scale, DrawRect.Width);
            }
        }

        public void UpdateHackSilver(float DeltaTime)
        {
            for (int i = 0; i < sparkles.Count; i++)
            {
                sparkles[i].UpdateHackSilverSparkle(DeltaTime);
            }
        }

        public void DrawHackSilver(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            Draw(pointspritebatch, AssetContainer.UISheet, Offset);
            for (int i = 0; i < sparkles.Count; i++)
            {
                // Sparkle positions are relative to the icon's location plus the caller's offset,
                // so moving the icon moves its sparkles.
                sparkles[i].DrawHackSilverSparkle(pointspritebatch, Offset + vLocation);
            }
        }
    }
}

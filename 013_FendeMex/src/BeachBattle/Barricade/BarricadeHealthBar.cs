/*
 * Shows the barricade's remaining health as a bar with "health/max" text over a dark block, placed
 * above the barricade. Health is loaded from saved wave and town progress, and each hit takes the
 * next queued damage amount. That amount is written back to progress and to the static
 * BarricadeLifeRemainingCounter.BarricadeHealth. Nothing updates or draws until GameSTart is
 * called.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.Game.World.Data;
using FendeMex.GenericUI;

namespace FendeMex.BeachBattle.Barricade
{
    class BarricadeHealthBar
    {
        UI_Bar uibar;

        string Text;
        GameObject TextOBJ;

        Vector2 Position;

        int MaxHealth;

        public int Health;

        /// <summary>
        /// Queue of damage amounts; each hit consumes one from the front. It is static, and every
        /// constructor empties it.
        /// </summary>
        internal static List<int> DamagesForHits;
        GameObject Block;
        Vector2 BlockScale;

        bool Active;
        int Wave;
        int ThisTownName;

        /// <summary>
        /// Health comes from saved progress, while MaxHealth comes from the default smash data, so
        /// a resumed barricade starts partly full; for example, 30 of 40 gives a fullness of 0.75.
        /// </summary>
        public BarricadeHealthBar(Player player, TownName townname, int _Wave)
        {
            Wave = _Wave;
            ThisTownName = (int)townname;

            Active = false;
            DamagesForHits = new List<int>();
            Health = player.trophy_andworldprogress.trophiesandprogress_FullWave[Wave].relicstatuses[ThisTownName].BarricadeHealthRemaining;
            MaxHealth = BarricadeSmashData.GetDefaultBarricadeSmashCounter(townname, Wave);


            uibar = new UI_Bar(3f, new Vector2(50f, 8f), Game1.WHitePixelRect, Vector2.Zero, false, false);
            uibar.SetFullness(Health / (float)MaxHealth, true);
            GenericUI.ColourData.SetGreenBar(uibar);

            // Publishes the starting health through the counter's shared static field.
            BarricadeLifeRemainingCounter.BarricadeHealth = Health;


            TextOBJ = new GameObject();
            TextOBJ.SetAllColours(new Vector3(0.9f, 0.9f, 0.9f));
            TextOBJ.scale = AssetContainer.TextScaleFour;
            TextOBJ.vLocation.Y = 25f;

            Block = new GameObject();
            Block.DrawRect = Game1.WHitePixelRect;
            Block.SetDrawOriginToCentre();
            Block.SetAllColours(GenericUI.ColourData.StandardDarkBGCenter);
            Block.SetAlpha(0.7f);

            BlockScale = new Vector2(165f, 70f);

            TextOBJ.vLocation.Y = 35f;
            Block.vLocation.Y = 15f;
        }


        public void GameSTart()
        {
            Active = true;

        }

        /// <summary>
        /// Every hit shakes the camera. When a damage entry is queued, it is applied both to saved
        /// progress and to Health. With an empty queue, Health stays the same.
        /// </summary>
        public void HitBarricadeBar(Player player)
        {
            CameraShake.BeginCameraShake(Game1.Rnd, 0.5f, 0.5f, true, true, 1f);

            if (DamagesForHits.Count > 0)
            {
                player.trophy_andworldprogress.trophiesandprogress_FullWave[Wave].relicstatuses[ThisTownName].HitBarricade(DamagesForHits[0]);
                Health -= DamagesForHits[0];
                DamagesForHits.RemoveAt(0);
            }


            // A negative result is clamped to 0, and the text, bar and backing block fade out over
            // 0.2.
            if (Health < 0)
            {
                Health = 0;
                TextOBJ.SetAlpha(true, 0.2f, 1f, 0f);

                uibar.FadeOut(0.2f, true);
                Block.SetAlpha(true, 0.2f, 1f, 0f);

            }

            BarricadeLifeRemainingCounter.BarricadeHealth = Health;
            uibar.SetFullness(Health / (float)MaxHealth, true);

            TextOBJ.SetColours(false, 0.2f, 1f, 0f, 0, TextOBJ.fTargetRed, TextOBJ.fTargetGreen, TextOBJ.fTargetBlue);
        }

        public void UpdateBarricadeHealthBar(float DeltaTime)
        {
            if (Active)
            {

                TextOBJ.UpdateColours(DeltaTime);

                uibar.UpdateColoursForBar(DeltaTime);

                Block.UpdateColours(DeltaTime);
            }
        }

        public void DrawBarricadeHealthBar(SpriteBatch pointspritebatch)
        {

            if (Active)
            {
                // The position is recomputed every frame from BarricadeObject.Xpos, so the bar
                // follows the barricade. The text, for example "12/40", is drawn 35 below that
                // point.
                Position = new Vector2(BarricadeObject.Xpos - 100f, -300f);



                Position = RenderMath.TranslateWorldSpaceToScreenSpace(Position);

                Block.Draw(pointspritebatch, AssetContainer.SpriteSheet, Position, BlockScale);
                uibar.DrawUI_Bar(pointspritebatch, Position, AssetContainer.SpriteSheet, false, 1f);


                TextFunctions.DrawJustifiedText(Health.ToString() + "/" + MaxHealth.ToString(), TextOBJ.scale, TextOBJ.vLocation + Position, TextOBJ.GetColour(), TextOBJ.fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch, false, false);

            }
        }
    }
}

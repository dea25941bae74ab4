/*
 * Builds and runs the animated decorations of the potion tavern scene. The constructor places four
 * AnimatedBit instances in a list, and the two public methods forward each frame's update and draw
 * to every bit in list order. The owner calls update and draw once per frame, and the offset
 * passed to drawing shifts all bits together. All bits take their sprites from UISheetTwo and are
 * rescaled to the scene pixel scale after construction.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using SEngine;

using System.Collections.Generic;
using FendeMex.TownMenu.AnimatedBitsManagement;

namespace FendeMex.TownMenu.PotionTavern {
    class PotionTavernDecoBits {

        private List<AnimatedBit> animatedbits;

        public PotionTavernDecoBits() {
            animatedbits = new List<AnimatedBit>();

            Rectangle Anvilrect = new Rectangle(346, 787, 53, 53);
            // The first three bits share one source rectangle and one height and differ only in X
            // (317, 521 and 725, spaced 204 apart). Their Y lifts them 285 reference units, scaled
            // by the upward screen ratio, above the floor line at ReferenceScreenRes.Y minus
            // FloorHeight times PixelScale.
            Vector2 vLoc = new Vector2(317, Sengine.ReferenceScreenRes.Y - 285 * Sengine.ScreenRatioUpwardsMultiplier.Y- SceneData.FloorHeight * SceneData.PixelScale);
            AnimatedBit newStove = new AnimatedBit(vLoc, Anvilrect, AssetContainer.UISheetTwo, 3, 0.2f, false, 0.3f);
            animatedbits.Add(newStove);


             Anvilrect = new Rectangle(346, 787, 53, 53);
             vLoc = new Vector2(521, Sengine.ReferenceScreenRes.Y - 285 * Sengine.ScreenRatioUpwardsMultiplier.Y- SceneData.FloorHeight * SceneData.PixelScale);
            newStove = new AnimatedBit(vLoc, Anvilrect, AssetContainer.UISheetTwo, 3, 0.2f, false, 0.3f);
            animatedbits.Add(newStove);


             Anvilrect = new Rectangle(346, 787, 53, 53);
             vLoc = new Vector2(725, Sengine.ReferenceScreenRes.Y - 285 * Sengine.ScreenRatioUpwardsMultiplier.Y- SceneData.FloorHeight * SceneData.PixelScale);
            newStove = new AnimatedBit(vLoc, Anvilrect, AssetContainer.UISheetTwo, 3, 0.2f, false, 0.3f);
            animatedbits.Add(newStove);



            Anvilrect = new Rectangle(346, 841,342 , 183);
             // The fourth bit uses a larger region of the sheet and is placed at half the
             // reference width. Its Y comes from its own source height, so with a height of 183 it
             // sits at 173 times PixelScale.
             vLoc = new Vector2(Sengine.ReferenceScreenRes.X / 2, (Anvilrect.Height-10)*SceneData.PixelScale);
            newStove = new AnimatedBit(vLoc, Anvilrect, AssetContainer.UISheetTwo, 1, 0.2f, false, 0.3f);
            animatedbits.Add(newStove);

            // Scale is assigned after construction, so every bit draws at the scene pixel scale
            // whatever its constructor set.
            foreach (AnimatedBit A in animatedbits) {
                A.scale = SceneData.PixelScale;
            }

        }

        public void UpdatePotionTavernDecoBits(float DeltaTime) {

            foreach (AnimatedBit A in animatedbits) {
                A.UpdateAnimatedBit(DeltaTime);
            }

        }

        public void DrawPotionTavernDecoBits(SpriteBatch pointspritebatch, Vector2 Offset) {

            foreach (AnimatedBit A in animatedbits) {
                A.DrawAnimatedBit(pointspritebatch, Offset);
            }

        }




    }
}

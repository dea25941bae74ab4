/*
 * Holds the recruitment scene's animated decorations, a single AnimatedBit from UISheet. The
 * constructor builds the list and sets each bit's scale. The update and draw methods forward the
 * frame's time and the caller's offset to every bit in list order.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using System.Collections.Generic;
using FendeMex.TownMenu.AnimatedBitsManagement;

namespace FendeMex.TownMenu.Recruitment.AnimatedBits {
    class AnimatedBitsForRecruitment {

        private List<AnimatedBit> animatedbits;

        public AnimatedBitsForRecruitment() {
            animatedbits = new List<AnimatedBit>();

            Rectangle Anvilrect = new Rectangle(864, 539, 47, 69);
            // The bit is placed at X 280, with Y on the floor line: the reference screen height
            // minus FloorHeight scaled by PixelScale.
            Vector2 vLoc = new Vector2(280, SEngine.Sengine.ReferenceScreenRes.Y - SceneData.FloorHeight * SceneData.PixelScale);
            AnimatedBit newanvil = new AnimatedBit(vLoc, Anvilrect, AssetContainer.UISheet, 3, 0.2f, false, 0.3f);
            animatedbits.Add(newanvil);



            // Scale is assigned after construction so the bit draws at the scene pixel scale.
            foreach (AnimatedBit A in animatedbits) {
                A.scale = SceneData.PixelScale;
            }


        }

        public void UpdateAnimatedBitsForRecruitment(float DeltaTime) {
            foreach (AnimatedBit A in animatedbits) {
                A.UpdateAnimatedBit(DeltaTime);
            }
        }

        public void DrawAnimatedBitsForRecruitment(SpriteBatch pointspritebatch, Vector2 Offset) {
            foreach(AnimatedBit A in animatedbits) {
                A.DrawAnimatedBit(pointspritebatch, Offset);
            }
        }



    }
}

/*
 * The relic carried into the scene. While carried it follows valkyrie index 1 with a small bob,
 * and when the manager raises DropRelicNow it falls and bounces under a BounceController. After
 * DestroyRelicNow it bursts into particles. A relic whose town status is Held also gets a bubble
 * shield, which then fades instead of the relic, and the relic keeps its size rather than
 * shrinking. A negative RelicTaken leaves the object inactive, so update and draw return at once.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using FendeMex.Game.World.Relics;
using FendeMex.Game.World.Data;

using SEngine;
using SEngine.Particles;

namespace FendeMex.Vallhalla.VallhalaCharcters
{
    class VallhallaTrophy : GameObject
    {
        bool IsBeingCarried;
        BounceController bouncer;
        bool RelicIsExploding;
        RelicExploder relicexploder;
        float ScaleMult;
        FendeMex.TownMenu.MapViewer.Waves.Icons.ItemBubbleShield itembubbleshield;

        public VallhallaTrophy(int RelicTaken, RelicStatus relisstatus)
        {
            ScaleMult = 1f;

            // RelicTaken is cast to TownName to choose the sprite, and any value below 0 means
            // there is no relic.
            if (RelicTaken > -1)
            {
                bActive = true;
                DrawRect = RelicData.GetRelicRectangle((TownName)RelicTaken);
                scale = 3f;
                SetDrawOriginToCentre();
                // The origin is at the bottom centre.
                DrawOrigin.Y = DrawRect.Height;
                IsBeingCarried = true;

                if (relisstatus.ThisTownStatus == TOWNSTATUS.Held)
                {
                    itembubbleshield = new FendeMex.TownMenu.MapViewer.Waves.Icons.ItemBubbleShield(relisstatus);
                    // The shield's origin sits 2 pixels above its bottom edge.
                    itembubbleshield.DrawOrigin.Y = itembubbleshield.DrawRect.Height - 2;
                }
            }
            else
            {
                bActive = false;
            }
        }

        public void DestroyRelicNow()
        {
            // The relic explodes at its current location, and the shield flag picks the exploder's
            // palette.
            relicexploder = new RelicExploder(this.vLocation, true, 0,  itembubbleshield != null);

            if (itembubbleshield != null)
            {
                itembubbleshield.SetAlpha(true, 0.3f, 1f, 0f);
            }
            else
            {
                this.SetAlpha(true, 0.3f, 1f, 0f);
            }
            
            RelicIsExploding = true;
        }

        public void UpdateVallhallaTrophy(float DeltaTime, ValkyrieManager valkyriemanager)
        {
            if (bActive == false)
            {
                return;
            }

            if (IsBeingCarried)
            {
                vLocation = valkyriemanager.Valkyries[1].flyinglady.vLocation;
                // The relic hangs 4 sprite pixels below the carrier, 12 units at scale 3, and
                // moves one pixel up on frame 0 and down on frames 2 and 3 to bob with the
                // carrier's animation.
                vLocation.Y += 4 * scale;

                if (valkyriemanager.Valkyries[1].flyinglady.Frame == 0)
                {
                    vLocation.Y -= 1f * scale;
                }
                else if (valkyriemanager.Valkyries[1].flyinglady.Frame == 2 || valkyriemanager.Valkyries[1].flyinglady.Frame == 3)
                {
                    vLocation.Y += 1f * scale;
                }

                if (valkyriemanager.DropRelicNow)
                {
                    IsBeingCarried = false;

                    bouncer = new SEngine.Particles.BounceController(this.vLocation, -100, 0, 0.4f, 0.5f, 150, 500, 6);
                }
            }
            else
            {
                if (RelicIsExploding)
                {
                    relicexploder.UpdateRelicExploder(DeltaTime);
                    this.UpdateColours(DeltaTime);

                    if (itembubbleshield == null)
                    {
                        // Without a shield the relic shrinks from scale 3 and reaches 0 after one
                        // third of a unit of time.
                        ScaleMult -= DeltaTime * 3f;
                        this.scale = 3f * ScaleMult;
                    }
                }
                else
                {
                    // The bouncer returns only the change since the last update, which is added to
                    // the position.
                    vLocation += bouncer.UpdateBounceController_GetChangeFromLastFrame(DeltaTime);
                }
            }

            if (itembubbleshield != null)
            {
                itembubbleshield.UpdateColours(DeltaTime);
            }
        }

        public void DrawVallhallaTrophy(SpriteBatch pointspritebatch)
        {
            if (bActive == false)
            {
                return;
            }

            WorldOffsetDraw(pointspritebatch, AssetContainer.SpriteSheet2);
            if (itembubbleshield != null)
            {
                // The shield's position is copied from the relic at draw time.
                itembubbleshield.vLocation = this.vLocation;
                itembubbleshield.WorldOffsetDraw(pointspritebatch, AssetContainer.UISheet);
            }

            if(RelicIsExploding)
            {
                relicexploder.DrawRelicExploder(pointspritebatch);
            }
        }
    }
}

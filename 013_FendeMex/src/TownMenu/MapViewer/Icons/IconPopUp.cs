/*
 * IconPopUpDescription holds the gold paragraph of text inside the pop-up. IconPopUpManager shows
 * one pop-up at a time for a tapped icon. ActivateIconPopUpManager picks the title, text and frame
 * height from the relic's status, and whether the icon is a checkpoint, then starts a slide-in
 * lerp. The update waits for the lerp to reach its target, starts a slide-out on the next tap, and
 * deactivates once the lerp value passes 1024. While IconPopUpIsActive is true, the layout manager
 * ignores icon taps.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Text;
using FendeMex.GenericUI;
using FendeMex.TownMenu.MapViewer.Waves.Icons.IconPopUp;

namespace FendeMex.TownMenu.MapViewer.Icons
{
    internal class IconPopUpDescription
    {
        public IconPopUpDescription(string StringToWrite, Vector2 TopLeft)
        {
            paragraph = new ParagraphTeletext(false);
            paragraph.SetUpParagraph(TopLeft, 0f, AssetContainer.GameFont, 3f, StringToWrite, "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", false, false, 2f, 1f, false, -1f);
            paragraph.AutoCompleteParagraph();
            // Every character is recoloured gold from the X, Y and Z components of GoldTextColour.
            paragraph.linemaker.SetAllColours(ColourData.GoldTextColour.X, ColourData.GoldTextColour.Y, ColourData.GoldTextColour.Z);
        }

        public void UpdateIconPopUpDescription()
        {
        }

        public void DRawIconPopUpDescription(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            paragraph.DrawParagraphTeletext(AssetContainer.PixelFont, pointspritebatch, Offset, true);
        }

        public ParagraphTeletext paragraph;
    }

    internal class IconPopUpManager
    {
        public IconPopUpManager()
        {
            IconPopUpIsActive = false;
            framebox = new UITiledFramebox(5, 4, SceneData.PixelScale, UITiledFramebox.STYLE.STANDARD);
            lerper = new LerpHandler_Float();
            popuptitle = new PopUpTitle();
        }

        /// <summary>
        /// Starts with the "LOST TO ODIN" title and a single-space description. Any status not
        /// matched below, such as the raid-destroyed one, which only changes the title, keeps that
        /// blank text and the frame already held.
        /// </summary>
        public void ActivateIconPopUpManager(int IcomIndex, RelicStatus relicstatus, int Wave)
        {
            refd_RelicStatus = relicstatus;
            string titleText = "LOST TO ODIN";
            TopOffsetForParagraph = new Vector2(0f, 80f * Sengine.ScreenRatioUpwardsMultiplier.Y);
            string descriptionText = " ";
            if (relicstatus.Thisrelicstatus == RELICSTATUS.DESTROYEDBYPLAYERSINKINGSHIP)
            {
                framebox = new UITiledFramebox(5, 3, SceneData.PixelScale, UITiledFramebox.STYLE.STANDARD);
                descriptionText = "THIS RELIC WAS DESTROYED BY ODIN WHEN YOUR BOAT WAS LOST TO THE OCEAN.~~SAIL HERE AGAIN TO RECLAIM THIS PRIZE.";
                framebox = new UITiledFramebox(5, 4, SceneData.PixelScale, UITiledFramebox.STYLE.STANDARD);
            }
            else if (relicstatus.Thisrelicstatus == RELICSTATUS.HELDBYPLAYER)
            {
                titleText = "HELD";
                framebox = new UITiledFramebox(5, 3, SceneData.PixelScale, UITiledFramebox.STYLE.STANDARD);
                // Checkpoint icons get an extra sentence, so their frame is built with 4 rows
                // instead of 3.
                if (CheckPoints.IsThisAcheckPoint(IcomIndex, Wave))
                {
                    descriptionText = "CLAIM ALL PREVIOUS RELICS TO FULLY ENABLE THIS PORT~~ONCE COMPLETE THIS CAN BE USED AS A CHECKPOINT.";
                    framebox = new UITiledFramebox(5, 4, SceneData.PixelScale, UITiledFramebox.STYLE.STANDARD);
                }
                else
                {
                    descriptionText = "CLAIM ALL PREVIOUS RELICS TO FULLY ENABLE THIS PORT";
                    framebox = new UITiledFramebox(5, 3, SceneData.PixelScale, UITiledFramebox.STYLE.STANDARD);
                }
            }
            else if (relicstatus.Thisrelicstatus == RELICSTATUS.NOTHELD)
            {
                titleText = "NOT HELD";
                if (CheckPoints.IsThisAcheckPoint(IcomIndex, Wave))
                {
                    descriptionText = "SAIL TO THIS AREA TO CLAIM THIS RELIC FOR THE FIRST TIME!~ONCE TAKEN THIS CAN BE USED AS A CHECKPOINT.";
                    framebox = new UITiledFramebox(5, 4, SceneData.PixelScale, UITiledFramebox.STYLE.STANDARD);
                }
                else
                {
                    descriptionText = "SAIL TO THIS AREA TO CLAIM THIS RELIC FOR THE FIRST TIME!";
                    framebox = new UITiledFramebox(5, 3, SceneData.PixelScale, UITiledFramebox.STYLE.STANDARD);
                }

                TopOffsetForParagraph = new Vector2(0f, 80f * Sengine.ScreenRatioUpwardsMultiplier.Y);
            }
            else if (relicstatus.Thisrelicstatus == RELICSTATUS.DESTROYEDBYOHERPLAYERINRAID)
            {
                titleText = "NOT HELD";
                TopOffsetForParagraph = new Vector2(0f, 80f * Sengine.ScreenRatioUpwardsMultiplier.Y);
            }

            popuptitle.SetTitle(titleText);
            // Each activation restarts the slide, and Exiting is reset so the new pop-up waits for
            // a fresh tap.
            lerper.SetLerp(true, 1024f, 0f, 3f, true);
            LerpOffset = new Vector2(lerper.Value, 0f);
            IconPopUpIsActive = true;
            Exiting = false;
            // Rebuilt at Vector2.Zero each time. Its screen position comes only from the offsets
            // passed in at draw time.
            icondecription = new IconPopUpDescription(descriptionText, Vector2.Zero);
        }

        public void UpdateIconPopUpManager(float DeltaTime, Player player)
        {
            if (IconPopUpIsActive)
            {
                icondecription.UpdateIconPopUpDescription();
                lerper.UpdateLerpHandler(DeltaTime);
                LerpOffset = new Vector2(lerper.Value, 0f);
                if (!Exiting)
                {
                    // Taps are ignored until the slide-in has exactly reached its target value.
                    if (lerper.Value == lerper.TargetValue)
                    {
                        // A non-negative X in the first tap slot counts as a tap this frame.
                        if (player.player.touchinput.MultiTouchTapArray[0].X >= 0f)
                        {
                            Exiting = true;
                            lerper.SetLerp(false, 0f, 1400f, 3f, true);
                        }
                    }
                }
                else if (lerper.Value > 1024f)
                {
                    IconPopUpIsActive = false;
                }
            }
        }

        public void DrawIconPopUpManager(SpriteBatch pointspritebatch)
        {
            if (IconPopUpIsActive)
            {
                // Reset to the same fixed point every draw, so setting Location from outside has
                // no lasting effect.
                Location = new Vector2(512f, 400f);
                framebox.DrawFramebox(pointspritebatch, Location + LerpOffset);
                // The top Y minus the bottom Y is negative, so this moves the anchor up by half
                // the frame's height. The title and paragraph are placed from there.
                Vector2 Offset = Location + new Vector2(0f, (framebox.GetTopLeftScreenPos().Y - framebox.GetBottomRightScreenPos().Y) * 0.5f);
                popuptitle.DrawPopUpTitle(Offset + LerpOffset, pointspritebatch);
                icondecription.DRawIconPopUpDescription(pointspritebatch, LerpOffset + Offset + TopOffsetForParagraph);
            }
        }

        public bool IconPopUpIsActive = false;

        private UITiledFramebox framebox;

        public Vector2 Location;

        public Vector2 LerpOffset;

        private LerpHandler_Float lerper;

        private PopUpTitle popuptitle;

        private bool Exiting;

        private RelicStatus refd_RelicStatus;

        private IconPopUpDescription icondecription;

        private Vector2 TopOffsetForParagraph;
    }
}

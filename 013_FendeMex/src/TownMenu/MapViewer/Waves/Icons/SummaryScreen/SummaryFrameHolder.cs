/*
 * Runs a summary panel: a translucent black full-screen backdrop behind a generic frame headed
 * with the selected route and town names. Callers update and draw it each frame, call Exit to fade
 * the backdrop and slide the frame off, and keep updating until the update returns true.
 */
using SEngine;
using FendeMex.GenericUI;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.TownMenu.RoutePicker;
using FendeMex.Game.World.Data;


namespace FendeMex.TownMenu.MapViewer.Waves.Icons.SummaryScreen
{
    class SummaryFrameHolder
    {

        public GenericFrame_Revised genericframe;

        GameObject BackGround;


        public SummaryFrameHolder()
        {

            BackGround = new GameObject();
            BackGround.SetAllColours(0, 0, 0);
            BackGround.SetAlpha(false, 0.2f, 0f, 0.7f);
            BackGround.DrawRect = Game1.WHitePixelRect;


            genericframe = new GenericFrame_Revised(659, 900, new Vector2(512,80), 1024, 0, true, false);
            // The heading reads the static route selection state at construction, so that
            // selection must be made before this holder is created.
            genericframe.SetHeading(WorldLayoutData.GetRouteName(RouteSelectionManager.SelectedWaveFromMapScreen)+": " + WorldLayoutData.GetTownName(RouteSelectionManager.GetIndexForTown()));

        }

        public void Exit()
        {
            BackGround.SetAlpha(true, 0.2f, 1f, 0f);
            genericframe.LerpOff(1200, 1024);

        }

        public bool UpdateSummaryFrameHolder(float DeltaTime)
        {
            BackGround.UpdateColours(DeltaTime);

            bool Finished = false;

            Finished = genericframe.UpdateGenericFrame_Revised(DeltaTime);

            // Finished stays true only when the frame's update reports done and the backdrop alpha
            // is exactly 0; any other combination is forced to false.
            if (Finished && BackGround.fAlpha == 0)
            {

            }
            else
            {
                Finished = false;
            }
            return Finished;
        }

        public void DrawSummaryFrameHolder(SpriteBatch pointspritebatch)
        {
            BackGround.Draw(pointspritebatch, AssetContainer.SpriteSheet, Vector2.Zero, Sengine.ReferenceScreenRes);

            genericframe.DrawGenericFrame_Revised(pointspritebatch);


        }
    }
}

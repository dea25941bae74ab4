/*
 * Wraps one RowBarIcon with a horizontal offset along its zone. The offset is set with each new
 * bar and added when the icon is drawn.
 */
using Microsoft.Xna.Framework;
using FendeMex.Game.RowBar.Balancing;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
namespace FendeMex.Game.RowBar.RowBarIcons
{
    class RowBarIconManager
    {
        RowBarIcon icon;
        public float XPosition;
        public RowBarIconManager(TargetZone targetzon,bool IsLandBattle)
        {
            icon = new RowBarIcon(targetzon,IsLandBattle);
        }
        public void SetUpWithNewBar(float XOffset)
        {
            // Receives half the zone width from SetTargetZone, which centres the icon on its zone.
            XPosition = XOffset;
            icon.SetUpWithNewBar();
            
        }
        public void PlayerJustCompletedStroke(bool WasCorrectZone)
        {
            // A stroke in the icon's own zone leaves it unchanged; only strokes in other zones
            // fade it.
            if(!WasCorrectZone)
            {
                icon.PlayerJustFinishedRow_ThisWasTheWrongOne();
            }
        }
        public void UpdateRowBarIconManager(float DeltaTime)
        {
            icon.UpdateRowBarIcon(DeltaTime);
        }
        public void DrawRowBarIconManager(SpriteBatch pointspritebatch,Vector2 Offset)
        {
            icon.DrawRowBarIcon(pointspritebatch, Offset+new Vector2(XPosition,0));
        }
    }
}

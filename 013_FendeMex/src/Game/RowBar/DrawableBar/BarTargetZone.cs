/*
 * One coloured span on the row bar, together with its icon. SetTargetZone activates the span and
 * sets its start X and width, and the draw call stretches the sprite across that width while
 * scaling its height and alpha by the shared lerp value.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Game.RowBar.Balancing;
using FendeMex.Game.RowBar.RowBarIcons;
using FendeMex.GenericUI;
using FendeMex.Game.RowBar;
namespace FendeMex.Game.RowBar.DrawableBar
{
    class BarTargetZone : GameObject
    {
        public Vector2 VScale;
        public TargetZone tgtzonetype;
        public RowBarIconManager rowbaricon;
        public int PowerLevel;
        float DefaultAlpha;
        Texture2D TextureForTargetZone;
        public BarTargetZone(TargetZone _tgtzonetype, int _powerlevel, bool IsForLandBattle)
        {
            if (IsForLandBattle)
                TextureForTargetZone = AssetContainer.UISheetThree;
            else TextureForTargetZone = AssetContainer.UISheet;

            PowerLevel = _powerlevel;
            bActive = false;
            tgtzonetype = _tgtzonetype;
            bActive = false;
            // Replaced by the zone's own rect when SetTargetZone runs.
            DrawRect = new Rectangle(1, 304, 1, 9);
            SetDrawOriginToCentre();
            DrawOrigin.X = 0;
            VScale.Y = TownMenu.SceneData.PixelScale;
            rowbaricon = new RowBarIcons.RowBarIconManager(_tgtzonetype, IsForLandBattle);
            DefaultAlpha = 0.5f;
            // Miss zones draw fainter, at alpha 0.2, than other zones, which use 0.4.
            if(tgtzonetype == TargetZone.Miss)
            {
                DefaultAlpha = 0.2f;
            }
            else
            {
                DefaultAlpha = 0.4f;
            }
        }
        public void PlayerCompletedStroke(TargetZone targetzonebarlandedon)
        {
            if (tgtzonetype != targetzonebarlandedon)
            {
                rowbaricon.PlayerJustCompletedStroke(false);
            }
            else rowbaricon.PlayerJustCompletedStroke(true);
        }
        public void SetTargetZone(float StartPoint, float EndPoint)
        {
            bActive = true;
            DrawRect = TargetZoneInfo.GetRectForTargetZone(tgtzonetype);
            vLocation.X = StartPoint;
            // The width is EndPoint minus StartPoint and the icon sits at half of it: a zone from
            // 40 to 100 gets width 60 and its icon 30 in, at X 70.
            VScale.X = EndPoint - StartPoint;
            rowbaricon.SetUpWithNewBar(VScale.X * 0.5f);
            
        }
        public void UpdateBarTargetZone(float DeltaTime)
        {
            rowbaricon.UpdateRowBarIconManager(DeltaTime);


        }
        public void DrawBarTargetZone(SpriteBatch pointspritebatch, Vector2 Offset,float XScaleMultiplier,float AlphaMultiplier)
        {
            if (bActive == true)
            {
          
                // Zones with zero or negative width are skipped.
                if (VScale.X > 0)
                {
                    // Miss zones ignore the lerp, so they keep full height and alpha while the
                    // other zones grow and shrink. Another zone at a lerp of 0.5 draws at half
                    // height and at alpha 0.2 times AlphaMultiplier.
                    if (tgtzonetype == TargetZone.Miss)
                        XScaleMultiplier = 1;
                    fAlpha = DefaultAlpha*XScaleMultiplier;
                    Draw(pointspritebatch, TextureForTargetZone, vLocation + Offset, new Vector2(VScale.X, VScale.Y*XScaleMultiplier), 0, DrawRect, fAlpha*AlphaMultiplier,GetColour());
                    rowbaricon.DrawRowBarIconManager(pointspritebatch, Offset + vLocation);
                }
            }
        }
    }
}

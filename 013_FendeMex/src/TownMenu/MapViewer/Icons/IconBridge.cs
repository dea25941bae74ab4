/*
 * Builds the link bar drawn from a map icon towards its neighbour. The bridge type picks a UISheet
 * sprite, a position offset from the icon and, for broken chains, a grey tint. DrawIconBridge then
 * draws it with the icon's position passed in as Offset.
 */
namespace FendeMex.TownMenu.MapViewer.Icons
{
    class IconBridge : SEngine.GameObject
    {
        /// <summary>
        /// Sprite rectangles in UISheet: straight bars are 31x3 and angled ones 28x28.
        /// </summary>
        static Microsoft.Xna.Framework.Rectangle LeftToRightGold = new Microsoft.Xna.Framework.Rectangle(464, 186, 31, 3);
        static Microsoft.Xna.Framework.Rectangle LeftToRightLocked = new Microsoft.Xna.Framework.Rectangle(464, 189, 31, 3);
        static Microsoft.Xna.Framework.Rectangle AngleRightToLeftGold = new Microsoft.Xna.Framework.Rectangle(496, 174, 28, 28);
        static Microsoft.Xna.Framework.Rectangle AngleRightTpLeftLocked = new Microsoft.Xna.Framework.Rectangle(554, 174, 28, 28);
        static Microsoft.Xna.Framework.Rectangle AngleLeftToRightGold = new Microsoft.Xna.Framework.Rectangle(525, 174, 28, 28);
        static Microsoft.Xna.Framework.Rectangle AngleLeftToRightLocked = new Microsoft.Xna.Framework.Rectangle(583, 174, 28, 28);
        /// <summary>
        /// The icon argument is not used here; the owning icon passes its own position when
        /// drawing.
        /// </summary>
        public IconBridge(IconBridgeType iconbridgetype, Icon icon, float WidthBetweenIcons,
             bool ChainIsBroken)
        {


            switch (iconbridgetype)
            {
                case IconBridgeType.LeftToRightGold:
                    DrawRect = LeftToRightGold;
                    break;
                case IconBridgeType.LeftToRightLocked:
                    DrawRect = LeftToRightLocked;
                    break;
                // Right-to-left straight bars reuse the left-to-right sprites; only the offset
                // differs.
                case IconBridgeType.RightToLeftGold:
                    DrawRect = LeftToRightGold;
                    break;
                case IconBridgeType.RightToLeftLocked:
                    DrawRect = LeftToRightLocked;
                    break;
                case IconBridgeType.AngleRightToLeftGold:
                    DrawRect = AngleRightToLeftGold;
                    break;
                case IconBridgeType.AngleRightTpLeftLocked:
                    DrawRect = AngleRightTpLeftLocked;
                    break;
                case IconBridgeType.AngleLeftToRightGold:
                    DrawRect = AngleLeftToRightGold;
                    break;
                case IconBridgeType.AngleLeftToRightLocked:
                    DrawRect = AngleLeftToRightLocked;
                    break;
            }
            scale = SceneData.PixelScale;
            SetDrawOriginToCentre();

            // Offset from the icon centre: angled bars sit half a gap down and half a gap left or
            // right, and straight bars sit a full gap to the side. With WidthBetweenIcons 40,
            // AngleRightToLeft sits at (-20, 20), AngleLeftToRight at (20, 20) and RightToLeft at
            // (-40, 0).
            if(iconbridgetype == IconBridgeType.AngleRightToLeftGold || iconbridgetype == IconBridgeType.AngleRightTpLeftLocked)
            {
                vLocation = new Microsoft.Xna.Framework.Vector2(WidthBetweenIcons * -0.5f, WidthBetweenIcons * 0.5f);
            }
            else if (iconbridgetype == IconBridgeType.AngleLeftToRightGold || iconbridgetype == IconBridgeType.AngleLeftToRightLocked)
            {
                vLocation = new Microsoft.Xna.Framework.Vector2(WidthBetweenIcons * 0.5f, WidthBetweenIcons * 0.5f);
            }
            else if(iconbridgetype == IconBridgeType.RightToLeftGold || iconbridgetype == IconBridgeType.RightToLeftLocked)
            {
                vLocation = new Microsoft.Xna.Framework.Vector2(WidthBetweenIcons * -1, 0);
            }
            else
            {
                vLocation = new Microsoft.Xna.Framework.Vector2(WidthBetweenIcons * 1, 0);
            }
            // A broken chain greys only the gold variants; locked sprites keep their colour.
            if (ChainIsBroken == true)
            {
                if (iconbridgetype == IconBridgeType.AngleLeftToRightGold ||
                    iconbridgetype == IconBridgeType.AngleRightToLeftGold ||
                    iconbridgetype == IconBridgeType.LeftToRightGold ||
                    iconbridgetype == IconBridgeType.RightToLeftGold)
                {
                    SetAllColours(0.5f, 0.5f, 0.5f);
                }
            }

            
        }

        /// <summary>
        /// Icon calls this with its own location plus the map offset.
        /// </summary>
        public void DrawIconBridge(Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatch, Microsoft.Xna.Framework.Vector2 Offset)
        {
            Draw(pointspritebatch, AssetContainer.UISheet, Offset);
        }
    }
}

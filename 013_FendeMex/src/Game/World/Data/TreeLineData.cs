/*
 * Picks both the source rectangle and the sheet it belongs to for a tree line or other horizon
 * strip. The sheet is returned through the out parameter, so one call gives the caller the region
 * and the texture choice together.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Game;
using FendeMex.Game.World.Data;
using FendeMex.Game.World;
using FendeMex.BeachBattle;
using EnvironmentData = FendeMex.BeachBattle.EnvironmentData;

namespace FendeMex.Game.World.Data
{
    class TreeLineData
    {
        #region SPRITE LOCATION Data

        /// <summary>
        /// returns the Rectangle to be pulled off of the sprite sheet.
        /// </summary>
        internal static Rectangle GetTreeLineRectangle(TreeLineType treelinetype,
            out EnvironmentData.TEXTUREToDrawWith texturetouse)
        {
            // The out parameter must be assigned on every path. Setting it first means
            // GreenTreesTreeLine, and any TreeLineType with no case, draws from Tex_VikingIslands.
            texturetouse = EnvironmentData.TEXTUREToDrawWith.Tex_VikingIslands;

            // Same values as the GreenTreesTreeLine case, so an unlisted TreeLineType falls back
            // to the green line's region.
            Rectangle rectangletouse = new Rectangle(129, 1009, 512, 15);
            switch (treelinetype)
            {
                case TreeLineType.GreenTreesTreeLine:
                    rectangletouse = new Rectangle(129, 1009, 512, 15);
                    break;

                // OrangeTreesTreeLine reuses the green rectangle exactly and changes only the
                // texture, so the two lines differ by sheet, not by position.
                case TreeLineType.OrangeTreesTreeLine:
                    rectangletouse = new Rectangle(129, 1009, 512, 15);
                    texturetouse = EnvironmentData.TEXTUREToDrawWith.Tex_VikingIslands2;
                    break;

                case TreeLineType.RedTreesTreeLine:
                    rectangletouse = new Rectangle(496, 422, 256, 15);
                    texturetouse = EnvironmentData.TEXTUREToDrawWith.Tex_VikingIslands2;
                    break;

                case TreeLineType.BrightSunLine:
                    rectangletouse = new Rectangle(146, 571, 256, 41);
                    texturetouse = EnvironmentData.TEXTUREToDrawWith.Tex_VikingIslands2;
                    break;

                case TreeLineType.NightSpruceTreeLine:
                    rectangletouse = new Rectangle(512, 1010, 512, 20);
                    texturetouse = EnvironmentData.TEXTUREToDrawWith.Tex_VikingIslands3;
                    break;

                case TreeLineType.EV_StarLine:
                    // At 288 by 221, EV_StarLine is far taller than the other strips, which are at
                    // most 41 rows high.
                    rectangletouse = new Rectangle(102, 0, 288, 221);
                    texturetouse = EnvironmentData.TEXTUREToDrawWith.EV_Tex_EventSheet;
                    break;

                case TreeLineType.EV_WinterWonderlandLine:
                    rectangletouse = new Rectangle(1, 592, 256, 14);
                    texturetouse = EnvironmentData.TEXTUREToDrawWith.EV_Tex_EventSheet;
                    break;
            }
            return rectangletouse;
        }

        #endregion
    }
}

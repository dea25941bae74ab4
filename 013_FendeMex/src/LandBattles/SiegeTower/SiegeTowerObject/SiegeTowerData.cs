/*
 * Supplies source rectangles for drawing siege tower wheels and tower pieces, and a wheel frame
 * count handed back through a ref parameter. Both lookups are static, so callers use them without
 * making an instance, and neither keeps any state between calls.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using FendeMex.HeroInfo;
using FendeMex.LandBattles.LevlledButtons;
using FendeMex.TownMenu;

namespace FendeMex.LandBattles.SiegeTower.SiegeTowerObject
{
    class SiegeTowerData
    {
        #region wide screen data
        /// <summary>
        /// Writes 1 into the caller's Frames, so a wheel is treated as a single-frame sprite, and
        /// returns Game1.WHitePixelRect as its source rectangle.
        /// </summary>
        internal static Rectangle GetWheel(float FrameRateAtStandardMovementSpeed, ref int Frames)
        {
            Frames = 1;

            return Game1.WHitePixelRect;
        }

        #endregion

        #region tower

        /// <summary>
        /// Maps a room level or construction state to its source rectangle; unlike GetWheel, this
        /// never writes Frames, so the caller's value comes back unchanged.
        /// </summary>
        internal static Rectangle GetTowerPieceRectangle(SiegeTowerRoomType siegetowerpiece, float FrameRateAtStandardMovementSpeed, ref int Frames)
        {
            // This starting value is also what any enum value without a case below receives.
            Rectangle RectangleToGet = Game1.WHitePixelRect;

            // Each listed case assigns Game1.WHitePixelRect, so the returned rectangle is the same
            // whichever room type is passed.
            switch (siegetowerpiece)
            {
                case SiegeTowerRoomType.Base_L1: { RectangleToGet = Game1.WHitePixelRect; } break;
                case SiegeTowerRoomType.Quarters_L2: { RectangleToGet = Game1.WHitePixelRect; } break;
                case SiegeTowerRoomType.Quarters_L3: { RectangleToGet = Game1.WHitePixelRect; } break;
                case SiegeTowerRoomType.Quarters_L4: { RectangleToGet = Game1.WHitePixelRect; } break;
                case SiegeTowerRoomType.Quarters_L5: { RectangleToGet = Game1.WHitePixelRect; } break;
                case SiegeTowerRoomType.Quarters_L6: { RectangleToGet = Game1.WHitePixelRect; } break;
                case SiegeTowerRoomType.Quarters_L7: { RectangleToGet = Game1.WHitePixelRect; } break;
                case SiegeTowerRoomType.ConstructionState0: { RectangleToGet = Game1.WHitePixelRect; } break;
                case SiegeTowerRoomType.ConstructionState1: { RectangleToGet = Game1.WHitePixelRect; } break;
                case SiegeTowerRoomType.ConstructionState2: { RectangleToGet = Game1.WHitePixelRect; } break;
                case SiegeTowerRoomType.ConstructionState3: { RectangleToGet = Game1.WHitePixelRect; } break;
                case SiegeTowerRoomType.ConstructionState4: { RectangleToGet = Game1.WHitePixelRect; } break;
            }

            return RectangleToGet;
        }
        #endregion
    }
}

/*
 * Clips a sprite to an axis-aligned crop box given in the same coordinates as its position, and
 * produces the source rectangle and draw origin for the draw call. Crop first works out the
 * object's bounds from position, scale and origin. It then rejects boxes that miss the object or
 * cover all of it, and turns each overlapped edge into a fraction of the texture, rounding inward
 * to whole texels. The returned value is either a combination of CROPPED_* flags naming the
 * crop-box sides that cut the object, or a single code saying why nothing was cropped.
 */
using System;
using Microsoft.Xna.Framework;
using SEngine;

namespace FendeMex.Cropper
{
    static class Cropper
    {
        /// <summary>
        /// An origin exactly equal to the full width or height is scaled by this before cropping
        /// and by the inverse afterwards. The two factors multiply to within about 1e-10 of 1.
        /// </summary>
        internal static readonly float g_shiftScale = 0.99999f;
        internal static readonly float g_shiftInverseScale = 1.00001f;

        /// <summary>
        /// Values 0x1 to 0x8 are bit flags combined with |. The codes from 0x10 up are single
        /// values that share bits with those flags (0x11 is 0x10 | CROPPED_TOP), so compare them
        /// with == instead of testing bits.
        /// </summary>
        public enum CROP_RESULT_KIND
        {
            UNKNOWN = 0x0,
            CROPPED_TOP = 0x1,
            CROPPED_BOTTOM = 0x2,
            CROPPED_LEFT = 0x4,
            CROPPED_RIGHT = 0x8,
            CROPPED_TOP_BOTTOM = (CROPPED_TOP | CROPPED_BOTTOM),
            CROPPED_TOP_LEFT = (CROPPED_TOP | CROPPED_LEFT),
            CROPPED_TOP_RIGHT = (CROPPED_TOP | CROPPED_RIGHT),
            CROPPED_LEFT_RIGHT = (CROPPED_LEFT | CROPPED_RIGHT),
            CROPPED_BOTTOM_LEFT = (CROPPED_BOTTOM | CROPPED_LEFT),
            CROPPED_BOTTOM_RIGHT = (CROPPED_BOTTOM | CROPPED_RIGHT),
            CROPPED_TOP_LEFT_RIGHT = (CROPPED_TOP | CROPPED_LEFT | CROPPED_RIGHT),
            CROPPED_TOP_BOTTOM_LEFT = (CROPPED_TOP | CROPPED_BOTTOM | CROPPED_LEFT),
            CROPPED_TOP_BOTTOM_RIGHT = (CROPPED_TOP | CROPPED_BOTTOM | CROPPED_RIGHT),
            CROPPED_BOTTOM_LEFT_RIGHT = (CROPPED_BOTTOM | CROPPED_LEFT | CROPPED_RIGHT),
            CROPPED_TOP_BOTTOM_LEFT_RIGHT = (CROPPED_TOP | CROPPED_BOTTOM | CROPPED_LEFT | CROPPED_RIGHT),
            CROP_TOO_VERTICALLY_THIN = 0x10,
            CROP_TOO_HORIZONTALLY_THIN = 0x11,
            OBJECT_WIDTH_TOO_SMALL = 0x12,
            OBJECT_HEIGHT_TOO_SMALL = 0x13,
            REJECTED_CROP_TOO_LOW = 0x14,
            REJECTED_CROP_TOO_HIGH = 0x15,
            REJECTED_CROP_TOO_RIGHT = 0x16,
            REJECTED_CROP_TOO_LEFT = 0x17,
            REJECTED_CROP_TOO_LARGE = 0x18
        }

        public static CROP_RESULT_KIND Crop(ref Rectangle _gameObjectOutDrawRect, ref Vector2 _gameObjectOutDrawOrigin, Vector2 _gameObjectPosition, Vector2 _gameObjectScale, Rectangle _fullRect, Vector2 _originalDrawOrigin, float _cropTop, float _cropBottom, float _cropLeft, float _cropRight)
        {
            // Both outputs start as the full rectangle and the original origin, so any return that
            // does not set Rectangle.Empty leaves the sprite uncropped.
            _gameObjectOutDrawRect = _fullRect;
            _gameObjectOutDrawOrigin = _originalDrawOrigin;

            // NOTE: This is a hack to workaround inconsistent values in the engine: 
            // SEngine.BObject.draworigin is set to 'position' when SEngine.BObject.drawgosCenterReference
            // is set to 'BObjectHelpers.BReferencePoint.Center' when no custom value for SEngine.BObject.draworigin
            // is specified.We're adjusting the values for 'drawOrigin' by multiplying them with the scale,
            // but we don't account for that while calculating cropped rectangles
            if (_originalDrawOrigin.Y == _fullRect.Height)
            {
                _gameObjectOutDrawOrigin.Y *= g_shiftScale;
            }
            if (_originalDrawOrigin.X == _fullRect.Width)
            {
                _gameObjectOutDrawOrigin.X *= g_shiftScale;
            }

            // Only the vertical extent is multiplied by ScreenRatioUpwardsMultiplier.Y. Signed
            // sizes are kept for flipped sprites, and absolute sizes are used for the zero-size
            // checks.
            float gameObjectWidth = _fullRect.Width * _gameObjectScale.X;
            float gameobjectAbsoluteWidth = Math.Abs(gameObjectWidth);
            if (gameobjectAbsoluteWidth < float.Epsilon)
            {
                return CROP_RESULT_KIND.OBJECT_WIDTH_TOO_SMALL;
            }
            float gameObjectHeight = _fullRect.Height * _gameObjectScale.Y * Sengine.ScreenRatioUpwardsMultiplier.Y;
            float gameobjectAbsoluteHeight = Math.Abs(_fullRect.Height * _gameObjectScale.Y * Sengine.ScreenRatioUpwardsMultiplier.Y);
            if (gameobjectAbsoluteHeight < float.Epsilon)
            {
                return CROP_RESULT_KIND.OBJECT_HEIGHT_TOO_SMALL;
            }

            // The crop edges are put in ascending order so callers may pass each pair either way
            // round.
            if (_cropTop > _cropBottom)
            {
                float buf = _cropTop;
                _cropTop = _cropBottom;
                _cropBottom = buf;
            }
            if (_cropLeft > _cropRight)
            {
                float buf = _cropLeft;
                _cropLeft = _cropRight;
                _cropRight = buf;
            }

            // With a negative Y scale the computed top lies below the bottom, so the pair is
            // swapped to keep top <= bottom.
            float gameObjectTop = _gameObjectPosition.Y - _gameObjectScale.Y * _originalDrawOrigin.Y * Sengine.ScreenRatioUpwardsMultiplier.Y;
            float gameObjectBottom = gameObjectTop + gameObjectHeight;
            if (gameObjectTop > gameObjectBottom)
            {
                float buf = gameObjectTop;
                gameObjectTop = gameObjectBottom;
                gameObjectBottom = buf;
            }

            // A crop box that ends at or before the object's top edge, or starts at or after its
            // bottom edge, leaves nothing to draw; edges that only touch count as a miss.
            if (_cropBottom <= gameObjectTop)
            {
                _gameObjectOutDrawRect = Rectangle.Empty;
                return CROP_RESULT_KIND.REJECTED_CROP_TOO_LOW;
            }

            if (_cropTop >= gameObjectBottom)
            {
                _gameObjectOutDrawRect = Rectangle.Empty;
                return CROP_RESULT_KIND.REJECTED_CROP_TOO_HIGH;
            }

            float gameObjectLeft = _gameObjectPosition.X - _gameObjectScale.X * _originalDrawOrigin.X;
            float gameObjectRight = gameObjectLeft + gameObjectWidth;
            if (gameObjectTop > gameObjectBottom)
            {
                float buf = gameObjectTop;
                gameObjectTop = gameObjectBottom;
                gameObjectBottom = buf;
            }
            if (gameObjectLeft > gameObjectRight)
            {
                float buf = gameObjectLeft;
                gameObjectLeft = gameObjectRight;
                gameObjectRight = buf;
            }

            if (_cropRight <= gameObjectLeft)
            {
                _gameObjectOutDrawRect = Rectangle.Empty;
                return CROP_RESULT_KIND.REJECTED_CROP_TOO_LEFT;
            }

            if (_cropLeft >= gameObjectRight)
            {
                _gameObjectOutDrawRect = Rectangle.Empty;
                return CROP_RESULT_KIND.REJECTED_CROP_TOO_RIGHT;
            }

            bool isBigEnoughToBeBottomCropped = _cropBottom >= gameObjectBottom;
            bool isBigEnoughToBeTopCropped = _cropTop <= gameObjectTop;
            bool isBigEnoughToBeLeftCropped = _cropLeft <= gameObjectLeft;
            bool isBigEnoughToBeRightCropped = _cropRight >= gameObjectRight;
            // Returns with the full rectangle still in the output, so the caller draws the whole
            // sprite.
            if (isBigEnoughToBeBottomCropped && isBigEnoughToBeTopCropped && isBigEnoughToBeLeftCropped && isBigEnoughToBeRightCropped)
            {
                // NOTE: Cropping box is larger than the gameobject
                return CROP_RESULT_KIND.REJECTED_CROP_TOO_LARGE;
            }

            // These checks measure the crop box itself, not its overlap with the object.
            if (Math.Abs(_cropBottom - _cropTop) < 1)
            {
                // NOTE: To avoid gameobject to be cropped vertically to less than a pixel
                _gameObjectOutDrawRect = Rectangle.Empty;
                return CROP_RESULT_KIND.CROP_TOO_VERTICALLY_THIN;
            }

            if (Math.Abs(_cropRight - _cropLeft) < 1)
            {
                // NOTE: To avoid gameobject to be cropped horizontally to less than a pixel
                _gameObjectOutDrawRect = Rectangle.Empty;
                return CROP_RESULT_KIND.CROP_TOO_HORIZONTALLY_THIN;
            }

            // Source bounds in texels relative to _fullRect. They start as the whole texture and
            // each cut edge narrows them.
            int top = 0;
            int bottom = _fullRect.Height;
            int left = 0;
            int right = _fullRect.Width;

            CROP_RESULT_KIND result = CROP_RESULT_KIND.UNKNOWN;
            // Fractions are measured against the object's screen height and applied to texture
            // rows. Example with multiplier 1: texture height 100, scale 2, object from 0 to 200,
            // crop from 30 to 150. Bottom fraction 50/200 = 0.25 gives bottom = floor(75) = 75;
            // top fraction 30/200 = 0.15 gives top = ceil(15) = 15. Rows 15 to 74 remain.
            if (_gameObjectScale.Y >= 0)
            {
                if (!isBigEnoughToBeBottomCropped)
                {
                    // crop self bottom
                    float cropping = (gameObjectBottom - _cropBottom) / gameobjectAbsoluteHeight;
                    bottom = (int)Math.Floor((1 - cropping) * _fullRect.Height);
                    result |= CROP_RESULT_KIND.CROPPED_BOTTOM;
                }
                if (!isBigEnoughToBeTopCropped)
                {
                    // crop self top
                    float cropping = (_cropTop - gameObjectTop) / gameObjectHeight;
                    // Ceiling here and floor for the bottom both round inward, so kept texels
                    // never reach past the crop box.
                    int topOffset = (int)Math.Ceiling(cropping * _fullRect.Height);
                    top = topOffset;

                    // NOTE: Adjust drawing position since we're cutting texture from the top
                    _gameObjectOutDrawOrigin.Y -= topOffset;

                    result |= CROP_RESULT_KIND.CROPPED_TOP;
                }
            }
            else
            {
                // With a negative Y scale the texture is flipped, so the crop box's top edge trims
                // the texture's bottom rows and its bottom edge trims the top rows. The flags
                // still name the crop-box side.
                if (!isBigEnoughToBeTopCropped)
                {
                    // crop self bottom
                    float cropping = (_cropTop - gameObjectTop) / gameobjectAbsoluteHeight;
                    bottom = (int)Math.Floor((1 - cropping) * _fullRect.Height);
                    result |= CROP_RESULT_KIND.CROPPED_TOP;
                }
                if (!isBigEnoughToBeBottomCropped)
                {
                    // crop self top
                    float cropping = (_cropBottom - gameObjectBottom) / gameObjectHeight;
                    // Both _cropBottom - gameObjectBottom and gameObjectHeight are negative here,
                    // so dividing by the signed height gives a positive fraction.
                    int topOffset = (int)Math.Ceiling(cropping * _fullRect.Height);
                    top = topOffset;

                    // NOTE: Adjust drawing position since we're cutting texture from the top
                    _gameObjectOutDrawOrigin.Y -= topOffset;

                    result |= CROP_RESULT_KIND.CROPPED_BOTTOM;
                }
            }

            // The horizontal pass mirrors the vertical one without the screen-ratio factor. A
            // negative X scale swaps which crop-box side trims which texture side.
            if (_gameObjectScale.X >= 0)
            {
                if (!isBigEnoughToBeRightCropped)
                {
                    // crop self right
                    float cropping = (gameObjectRight - _cropRight) / gameobjectAbsoluteWidth;
                    right = (int)Math.Floor((1 - cropping) * _fullRect.Width);
                    result |= CROP_RESULT_KIND.CROPPED_RIGHT;
                }
                if (!isBigEnoughToBeLeftCropped)
                {
                    // crop self left
                    float cropping = (_cropLeft - gameObjectLeft) / gameObjectWidth;
                    int leftOffset = (int)Math.Ceiling(cropping * _fullRect.Width);
                    left = leftOffset;

                    // NOTE: Adjust drawing position since we're cutting texture from the left
                    _gameObjectOutDrawOrigin.X -= leftOffset;

                    result |= CROP_RESULT_KIND.CROPPED_LEFT;
                }
            }
            else
            {
                if (!isBigEnoughToBeLeftCropped)
                {
                    // crop self right
                    float cropping = (_cropLeft - gameObjectLeft) / gameobjectAbsoluteWidth;
                    right = (int)Math.Floor((1 - cropping) * _fullRect.Width);
                    result |= CROP_RESULT_KIND.CROPPED_LEFT;
                }
                if (!isBigEnoughToBeRightCropped)
                {
                    // crop self left
                    float cropping = (_cropRight - gameObjectRight) / gameObjectWidth;
                    int leftOffsetAbs = (int)Math.Ceiling(cropping * _fullRect.Width);
                    int leftOffset = _fullRect.Width - (_fullRect.Width - leftOffsetAbs);
                    left = leftOffset;

                    // NOTE: Adjust drawing position since we're cutting texture from the left
                    _gameObjectOutDrawOrigin.X -= leftOffset;

                    result |= CROP_RESULT_KIND.CROPPED_RIGHT;
                }
            }

            // Inward rounding can still empty a small overlap that passed the one-unit checks, for
            // example when top and bottom both round to 15.
            if (bottom <= top)
            {
                _gameObjectOutDrawRect = Rectangle.Empty;
                return CROP_RESULT_KIND.CROP_TOO_VERTICALLY_THIN;
            }
            if (right <= left)
            {
                _gameObjectOutDrawRect = Rectangle.Empty;
                return CROP_RESULT_KIND.CROP_TOO_HORIZONTALLY_THIN;
            }

            // Offsetting by _fullRect.X and Y keeps the result inside the region that _fullRect
            // selects within the texture.
            _gameObjectOutDrawRect = new Rectangle(_fullRect.X + left, _fullRect.Y + top, right - left, bottom - top);

            // NOTE: Values correction after the hack above
            if (_originalDrawOrigin.Y == _fullRect.Height)
            {
                // Reverses the earlier g_shiftScale scaling. The test uses the unchanged original
                // origin, so it matches exactly the cases that were scaled.
                _gameObjectOutDrawOrigin.Y *= g_shiftInverseScale;
            }
            if (_originalDrawOrigin.X == _fullRect.Width)
            {
                _gameObjectOutDrawOrigin.X *= g_shiftInverseScale;
            }

            // At least one CROPPED_* flag is always set here, because the case where the box
            // covers every side already returned.
            return result;
        }
    }
}

/*
 * Draws and animates one row of the ghost bank list for a single loot type: a frame sprite, the
 * loot icon, a counting resource number, and a green safe line or red at-risk line built from a
 * GhostBankResourceInfo. Its horizontal position comes from two PopLerpers: a base slide the owner
 * drives through xLerper, and a 20-unit inset added while the tab is selected. Each frame the
 * owner calls UpdateGhostBankResourceTab to advance animations and report taps, then
 * DrawGhostResourceTab, which first lays everything out from the current lerp values.
 * UpdateResourceInfo can be called again whenever the info changes.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using SEngine;
using SEngine.Lerp;
using SEngine.Localization;
using SEngine.Objects;

using FendeMex.GenericUI;
using FendeMex.Icons;
using FendeMex.Utility;

namespace FendeMex.TownMenu.LootVault.GhostBank
{
    class GhostBankResourceTab
    {
        public GhostBankResourceInfo info;

        /// <summary>
        /// Base X of the tab's centre; it is public so the owner can slide tabs in and out.
        /// </summary>
        public PopLerper xLerper;
        public float xTargetOffsetFromDrag;
        /// <summary>
        /// Eased toward xTargetOffsetFromDrag by a fifth of the remaining gap on each Follow call,
        /// e.g. a target of 100 from 0 gives 20, then 36.
        /// </summary>
        float xOffsetFromDrag;
        PopLerper xInsetLerper;

        GameObject frame;
        GameObject bigIcon;

        TextObject yourCurrentResourceTextObj;
        TextObject amountSafeOrRiskyTextObj;
        NumberLerp numberLerperForCurrentResourceAmount;

        public bool isSelected { get; private set; }

        /// <summary>
        /// X is built from the lerpers rather than from the frame, so it reflects the animation
        /// even before Follow has moved the frame.
        /// </summary>
        public Vector2 vLocationIncludingLerp
        {
            get
            {
                return new Vector2(xLerper.CurrentValue + xInsetLerper.CurrentValue, frame.vLocation.Y);
            }
        }

        public Vector2 vLocation
        {
            get { return frame.vLocation; }
            set { frame.vLocation = value; }
        }

        public float vLocationX
        {
            get { return frame.vLocation.X; }
            set { frame.vLocation.X = value; }
        }

        public float vLocationY
        {
            get { return frame.vLocation.Y; }
            set { frame.vLocation.Y = value; }
        }

        public float Height
        {
            // Height includes the upward screen-ratio multiplier, while Width uses only the sprite
            // scale.
            get { return frame.DrawRect.Height * frame.scale * Sengine.ScreenRatioUpwardsMultiplier.Y; }
        }

        public float Width
        {
            get { return frame.DrawRect.Width * frame.scale; }
        }

        public void SetSelected(bool _want)
        {
            isSelected = _want;

            if (isSelected == true)
            {
                // The inset lerps from its current value to 20 over 0.3 s, so toggling
                // mid-animation carries on from where it is; the frame colour moves toward the
                // grey-brown text colour over 0.1 s.
                xInsetLerper.Init(xInsetLerper.CurrentValue, 20, 20, 0.3f, 0.3f, 0, null);
                frame.SetColours(true, 0.1f, frame.fRed, frame.fGreen, frame.fBlue, ColourData.GreyBrownTextColour.X, ColourData.GreyBrownTextColour.Y, ColourData.GreyBrownTextColour.Z);
            }
            else
            {
                xInsetLerper.Init(xInsetLerper.CurrentValue, 0, 0, 0.3f, 0.3f, 0, null);
                frame.SetColours(true, 0.1f, frame.fRed, frame.fGreen, frame.fBlue, 1, 1, 1);
            }
        }

        public GhostBankResourceTab(float _scale, GhostBankResourceInfo _info)
        {
            // Starts at x = -200, left of the reference screen, until the owner sets a target.
            xLerper = new PopLerper(-200, -200, -200, 0.2f, 0.1f, 0, null);
            xInsetLerper = new PopLerper(0, 0, 0, 0.2f, 0.1f, 0, null);

            frame = new GameObject();
            frame.DrawRect = new Rectangle(120, 902, 48, 22);
            frame.SetDrawOriginToCentre();
            frame.scale = _scale;
            frame.vLocation.X = Sengine.ReferenceScreenRes.X * 0.5f;
            frame.vLocation.Y = Sengine.ReferenceScreenRes.Y * 0.5f;

            bigIcon = new GameObject();
            bigIcon.DrawRect = IconData.GetRectange(IconData.SPRITE.GOLD_SACK);
            bigIcon.scale = 2;
            // The origin is at the icon's left-middle, so the icon extends rightwards from its X
            // and stays vertically centred on the row.
            bigIcon.DrawOrigin.X = 0;
            bigIcon.DrawOrigin.Y = bigIcon.DrawRect.Height * 0.5f;

            yourCurrentResourceTextObj = new TextObject();
            yourCurrentResourceTextObj.scale = AssetContainer.TextBoxTextSize;
            yourCurrentResourceTextObj.SetAllColours(ColourData.Peach);
            yourCurrentResourceTextObj.SetVerticalAllignment(0.5f);

            amountSafeOrRiskyTextObj = new TextObject();
            amountSafeOrRiskyTextObj.scale = AssetContainer.TextScaleTwo;
            amountSafeOrRiskyTextObj.SetVerticalAllignment(0.5f);

            numberLerperForCurrentResourceAmount = new NumberLerp();

            // Passing false makes the counter show the real amount at once instead of counting up
            // from zero.
            UpdateResourceInfo(_info, false);
        }

        public void UpdateResourceInfo(GhostBankResourceInfo _info, bool _useNumberLerper)
        {
            info = _info;

            string currentResourceCountString = _info.currentResourceCount.ToString();

            // Counts longer than six characters become ">999999"; for example, 1234567 is shown
            // that way.
            if (currentResourceCountString.Length > 6)
            {
                currentResourceCountString = ">999999";
            }

            // The value currently on screen is kept before the lerper is reset, so it can be
            // restored when counting is wanted. For example, when showing 80 with a new count of
            // 120, passing _useNumberLerper counts from 80 to 120, and otherwise the display snaps
            // to 120.
            int temp = (int)numberLerperForCurrentResourceAmount.CurrentTransitioningValue;
            numberLerperForCurrentResourceAmount.SetBasicNumberAndTarget(info.currentResourceCount, 0.5f);

            if (_useNumberLerper == true)
            {
                numberLerperForCurrentResourceAmount.CurrentTransitioningValue = temp;
            }
            else
            {
                numberLerperForCurrentResourceAmount.CurrentTransitioningValue = info.currentResourceCount;
            }

            numberLerperForCurrentResourceAmount.SetNewValue(info.currentResourceCount);

            string amountAtRiskingString = _info.amountSafeOrRisky.ToString();

            if (amountAtRiskingString.Length > 6)
            {
                amountAtRiskingString = ">999999";
            }

            string tempString = string.Empty;

            // The safe line shows the full current count in green. After the clamp the risky
            // string has at most seven characters, so text 2131 is always appended.
            if (_info.isSafe == true)
            {
                string insetString = string.Empty;
                if (amountAtRiskingString.Length < 8)
                {
                    insetString = Localization.GetText(2131);
                }

                tempString = _info.currentResourceCount.ToString() + insetString;

                amountSafeOrRiskyTextObj.SetAllColours(ColourData.MainGreen);
                amountSafeOrRiskyTextObj.SetText(tempString, AssetContainer.PixelFont, false, false, false, tempString);
            }
            else
            {
                string insetString = string.Empty;
                // For the at-risk line, 1–3 characters take text 2132, 4–6 take 2133, and the
                // clamped ">999999" takes no suffix; e.g. "45" gets 2132 and "4500" gets 2133.
                if (amountAtRiskingString.Length < 4)
                {
                    insetString = Localization.GetText(2132);
                }
                else if (amountAtRiskingString.Length <= 6)
                {
                    insetString = Localization.GetText(2133);
                }

                tempString = amountAtRiskingString + insetString;

                amountSafeOrRiskyTextObj.SetAllColours(ColourData.MainRed);
                amountSafeOrRiskyTextObj.SetText(tempString, AssetContainer.PixelFont, false, false, false, tempString);
            }

            amountSafeOrRiskyTextObj.SetVerticalAllignment(0.5f);

            // Loot types outside these five keep whatever icon was set before, which is initially
            // the gold sack.
            if (LootUsage.LootType.Gold == _info.resourceKind)
            {
                bigIcon.DrawRect = IconData.GetRectange(IconData.SPRITE.GOLD_SACK);
            }
            else if (_info.resourceKind == LootUsage.LootType.Wood)
            {
                bigIcon.DrawRect = IconData.GetRectange(IconData.SPRITE.WOOD);
            }
            else if (LootUsage.LootType.Cloth == _info.resourceKind)
            {
                bigIcon.DrawRect = IconData.GetRectange(IconData.SPRITE.CLOTH);
            }
            else if (LootUsage.LootType.Nails == _info.resourceKind)
            {
                bigIcon.DrawRect = IconData.GetRectange(IconData.SPRITE.NAIL);
            }
            else if (LootUsage.LootType.Rope == _info.resourceKind)
            {
                bigIcon.DrawRect = IconData.GetRectange(IconData.SPRITE.ROPE);
            }

            // The origin is recomputed because the new sprite's height may differ.
            bigIcon.DrawOrigin.X = 0;
            bigIcon.DrawOrigin.Y = bigIcon.DrawRect.Height * 0.5f;
        }

        public void UpdateGhostBankResourceTab(float _deltaTime, Player _player, out bool _tappedTab)
        {
            numberLerperForCurrentResourceAmount.UpdateNumberLerp(_deltaTime);

            xLerper.OnUpdate(_deltaTime);
            xInsetLerper.OnUpdate(_deltaTime);

            _tappedTab = false;
            // A first tap with X > 0 counts as present. It is tested against the frame's corners
            // as last placed by Follow, and the tap is not cleared here.
            if (_player.player.touchinput.MultiTouchTapArray[0].X > 0)
            {
                if (UtilityFunction.PointVsAABB(_player.player.touchinput.MultiTouchTapArray[0], UtilityFunction.GetTopLeftCorner(frame), UtilityFunction.GetBottomRightCorner(frame)) == true)
                {
                    _tappedTab = true;
                }
            }

            frame.UpdateColours(_deltaTime);
        }

        /// <summary>
        /// Called at the start of each draw; it refreshes the counter text from the lerped value
        /// and places every element relative to the frame.
        /// </summary>
        void Follow()
        {
            string tempstring = ((int)numberLerperForCurrentResourceAmount.CurrentTransitioningValue).ToString();
            yourCurrentResourceTextObj.SetText(tempstring, AssetContainer.PixelFont, false, false, false, tempstring);
            yourCurrentResourceTextObj.SetVerticalAllignment(0.5f);

            xOffsetFromDrag += (xTargetOffsetFromDrag - xOffsetFromDrag) * 0.2f;

            frame.vLocation.X = xLerper.CurrentValue + xInsetLerper.CurrentValue;

            // The icon sits 40% of the width left of the centre, near the frame's left edge, and
            // the counter text starts 40 units to its right.
            bigIcon.vLocation.X = frame.vLocation.X - Width * 0.4f;
            bigIcon.vLocation.Y = frame.vLocation.Y;

            yourCurrentResourceTextObj.vLocation.X = bigIcon.vLocation.X + 40;
            // The counter text is raised half a line above the frame's centre, and the safe/risky
            // line sits one counter line below it, using the counter's height for both.
            yourCurrentResourceTextObj.vLocation.Y = frame.vLocation.Y - yourCurrentResourceTextObj.MeasuredStringSize.Y * yourCurrentResourceTextObj.scale * 0.5f;

            amountSafeOrRiskyTextObj.vLocation.X = yourCurrentResourceTextObj.vLocation.X;
            amountSafeOrRiskyTextObj.vLocation.Y = yourCurrentResourceTextObj.vLocation.Y + yourCurrentResourceTextObj.MeasuredStringSize.Y * yourCurrentResourceTextObj.scale;
        }

        public void DrawGhostResourceTab(SpriteBatch _targetSpriteBatch, Vector2 _offset)
        {
            // Layout runs here so that positions match this frame's lerp values.
            Follow();

            frame.Draw(_targetSpriteBatch, AssetContainer.UISheet, _offset);
            bigIcon.Draw(_targetSpriteBatch, AssetContainer.UISheet, _offset);

            yourCurrentResourceTextObj.DrawText(AssetContainer.PixelFont, _targetSpriteBatch, _offset, false);
            amountSafeOrRiskyTextObj.DrawText(AssetContainer.PixelFont, _targetSpriteBatch, _offset, false);
        }
    }
}

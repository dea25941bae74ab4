/*
 * Tracks the vertical scroll offset of the hero text box when its content is taller than the box.
 * Called once per frame with the touch input, it feeds drag movement into a spring drag clamped
 * between -MaxDrag and 0. After release it keeps passing zero movement so the spring continues.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

using SEngine;
using SEngine.Input;

namespace FendeMex.TownMenu.Recruitment.Heroes.HeroDetailView.HeroTextBits
{
	internal class HeroTextDragController
	{
		public Vector2 CurrentOffset;
		float MaxDrag;
		public bool DragIconsIsActive;
		bool AllowDrag;

		public HeroTextDragController(float HeightOfBox, float EntireHeightOfIcons)
		{
			DragIconsIsActive = false;
			// For example, a box of 300 and content of 500 give MaxDrag 200, so CurrentOffset.Y
			// stays within -200 to 0. Content no taller than the box leaves dragging off and the
			// offset at 0.
			MaxDrag = EntireHeightOfIcons - HeightOfBox;
			if (EntireHeightOfIcons > HeightOfBox) {
				AllowDrag = true;
			}
		}

		public void UpdateHeroWeaponDragController(TouchInput touchinput)
		{
			if (AllowDrag) {
				if (touchinput.DragActive) {
					// Drags no longer than 10 are ignored so a tap is not taken as a scroll. Once
					// scrolling starts, the next tap release is cancelled.
					if (touchinput.DragVector.Length () > 10) {
						DragIconsIsActive = true;
						CurrentOffset.Y += SpringDrag.UpdateSpringyDrag (touchinput.DragActive, touchinput.DragVectorThisFrame.Y, 100f, -MaxDrag, 0, CurrentOffset.Y, true);
						touchinput.CancelNextTapRelease = true;
					}

				} else {
					// With no drag active, zero movement is passed so the spring can keep
					// adjusting the offset within its range.
					CurrentOffset.Y += SpringDrag.UpdateSpringyDrag (touchinput.DragActive, 0, 100f, -MaxDrag, 0, CurrentOffset.Y, true);
					if (DragIconsIsActive) {
						DragIconsIsActive = false;
					}
				}
			}
		}
	}
}

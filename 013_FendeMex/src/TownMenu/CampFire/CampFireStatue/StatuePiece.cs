/*
 * A drawable statue piece chosen by an index from 0 to 12. The constructor asks CampFireStatueData
 * for that piece's source rectangle and origin, then places it at a location and scale shared by
 * all pieces. Drawing uses the UISheetThree texture through the world-offset draw.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace FendeMex.TownMenu.CampFire.CampFireStatue
{
	internal class StatuePiece : GameObject
	{
		public StatuePiece(int Index)
		{
			// An index outside 0 to 12 matches no case, which leaves DrawRect and DrawOrigin at
			// whatever the GameObject base set.
			switch (Index)
			{
			case 0:
				this.DrawRect = CampFireStatueData.GetRectForRightFoot(ref this.DrawOrigin);
				break;
			case 1:
				this.DrawRect = CampFireStatueData.GetRectForLeftFoot(ref this.DrawOrigin);
				break;
			case 2:
				this.DrawRect = CampFireStatueData.GetRectForLowerBody(ref this.DrawOrigin);
				break;
			case 3:
				this.DrawRect = CampFireStatueData.GetRectForUpperBody(ref this.DrawOrigin);
				break;
			case 4:
				this.DrawRect = CampFireStatueData.GetRectForLeftHand(ref this.DrawOrigin);
				break;
			case 5:
				this.DrawRect = CampFireStatueData.GetRectForRightHand(ref this.DrawOrigin);
				break;
			case 6:
				this.DrawRect = CampFireStatueData.GetRectForLowerHead(ref this.DrawOrigin);
				break;
			case 7:
				this.DrawRect = CampFireStatueData.GetRectForUpperHeadLeft(ref this.DrawOrigin);
				break;
			case 8:
				this.DrawRect = CampFireStatueData.GetRectForUpperHeadRight(ref this.DrawOrigin);
				break;
			case 9:
				this.DrawRect = CampFireStatueData.GetRectForHelmetLeft(ref this.DrawOrigin);
				break;
			case 10:
				this.DrawRect = CampFireStatueData.GetRectForHelmetRight(ref this.DrawOrigin);
				break;
			case 11:
				this.DrawRect = CampFireStatueData.GetRectForTorchBase(ref this.DrawOrigin);
				break;
			case 12:
				this.DrawRect = CampFireStatueData.GetRectForTorchTop(ref this.DrawOrigin);
				break;
			}
			// Scale 3 covers the whole piece, so the right foot's 72 by 55 rectangle is drawn at
			// three times that size, 216 by 165.
			this.scale = 3f;
			// Every piece gets this same location; only the origins from CampFireStatueData
			// separate them.
			this.vLocation = new Vector2(-60f, 0f);
		}

		public void UpdateStatuePiece()
		{
		}

		public void DrawStatuePiece(SpriteBatch pointspritebatch)
		{
			// Draws from UISheetThree, the sheet that the CampFireStatueData rectangles index
			// into.
			this.WorldOffsetDraw(pointspritebatch, AssetContainer.UISheetThree);
		}

		private int Frame;
	}
}

/*
 * Lays out a row of panel buttons centred on vLocation, with a fixed gap between them. It draws a
 * sale banner and then the buttons. Positions are recomputed at the start of every DrawPanel, so
 * changes to vLocation, spacing or button widths show on the next draw.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;

namespace FendeMex.GenericUI
{
	class PanelContainer
	{
	    
		private List<UIPanelIconAndLabelButton> panelButtonList;

        public Vector2 vLocation = Vector2.Zero;
	    public float spacing = 12;
        IAPSaleBanner iapsalebanner;

        public PanelContainer()
		{
            panelButtonList = new List<UIPanelIconAndLabelButton>();
            iapsalebanner = new IAPSaleBanner();
        }

		public void AddPanelButton ( UIPanelIconAndLabelButton panelButton )
		{
			panelButtonList.Add( panelButton );
		}

		/// <summary>
		/// Total row width: the sum of button widths plus spacing between neighbours. It reads
		/// index 0 directly, so it needs at least one button. AdjustButtonPosition checks for an
		/// empty list before using it.
		/// </summary>
		public float Width
		{
			get
			{
				float allButtonWidth = 0;
				
				// add the first button
				allButtonWidth += panelButtonList[0].Width;

				// add the spacing and the remaining buttons
				for (int i = 1; i < panelButtonList.Count; ++i)
				{
					allButtonWidth += spacing;
					allButtonWidth += panelButtonList[i].Width;
				}

				return allButtonWidth;
			}
		}

		/// <summary>
		/// Example: widths 40 and 60, spacing 12, vLocation.X 0. Total width is 112, so x starts at
		/// −56. The first centre is −56 + 20 = −36, then x moves by 20 + 12. The second centre is
		/// −4 + 30 = 26.
		/// </summary>
		private void AdjustButtonPosition()
		{
			if (panelButtonList.Count == 0)
				return;

			float widthHalved = Width*0.5f;

			float currentX = (vLocation.X - widthHalved);
			for (int i = 0; i < panelButtonList.Count; ++i)
			{
				currentX += panelButtonList[i].Width*0.5f;
				panelButtonList[i].vLocation = new Vector2(currentX, vLocation.Y );
				currentX += panelButtonList[i].Width*0.5f + spacing;
			}
		}

        public void DrawPanel(SpriteBatch pointspritebatch, Vector2 offset)
		{
			AdjustButtonPosition();
            // The banner is drawn without the offset, while the buttons use it.
            iapsalebanner.DrawIAPSaleBanner(pointspritebatch);
			for (int i = 0; i < panelButtonList.Count; ++i)
			{
				panelButtonList[i].DrawButton(pointspritebatch, offset, 1);
			}
		}
	}
}

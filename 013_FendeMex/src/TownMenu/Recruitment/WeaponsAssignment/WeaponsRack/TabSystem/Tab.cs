/*
 * A selectable tab in the weapons rack, with a small icon picked by view type. The constructor
 * does not set the tab's own DrawRect, so SetRectangle must run before DrawTap. It picks a 21 × 20
 * sprite when selected and 21 × 14 when not.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.TownMenu.Recruitment.CurrentWeapons;
using SEngine;

namespace FendeMex.TownMenu.Recruitment.WeaponsAssignment.WeaponsRack.TabSystem
{
    class Tab : SEngine.GameObject
    {
        /// <summary>
        /// Read only by SetRectangle, so a change shows only after SetRectangle is called again.
        /// </summary>
        public bool IsCurrentlySelected;

        GameObject Icon;
        public Tab(ViewType viewtype, bool _IsCurrentlySelected)
        {
            IsCurrentlySelected = _IsCurrentlySelected;

            Icon = new SEngine.GameObject();
            Icon.DrawRect = getIconRect(viewtype);
        }

        Rectangle getIconRect(ViewType viewtype)
        {
            // View types not listed below keep this 1000 × 1000 rectangle from the sheet origin.
            Rectangle returnvalue = new Rectangle(0, 0, 1000, 1000);

            switch (viewtype)
            {
                case ViewType.WeaponsRack_All:
                    returnvalue = new Rectangle(996, 671, 11, 5);
                    break;
                case ViewType.WeaponsRack_ByDamage:
                    returnvalue = new Rectangle(1006, 677, 7, 9);
                    break;
                case ViewType.WeaponsRack_ByDefence:
                    returnvalue = new Rectangle(996, 677, 9, 9);
                    break;
                case ViewType.WeaponsRack_ByRange:
                    returnvalue = new Rectangle(1014, 677, 9, 9);
                    break;
            }

            return returnvalue;

        }

        public void SetRectangle()
        {
            if (IsCurrentlySelected)
            {
                DrawRect = new Rectangle(935, 656, 21, 20);
            }
            else
            {
                DrawRect = new Rectangle(935, 640, 21, 14);
            }
        }

        public void ModifySelected(bool DeseletctDoNotSelect)
        {

        }

        public void UpdateTab()
        {

        }

        public void DrawTap(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            Draw(pointspritebatch, AssetContainer.UISheet, Offset);
        }

    }
}

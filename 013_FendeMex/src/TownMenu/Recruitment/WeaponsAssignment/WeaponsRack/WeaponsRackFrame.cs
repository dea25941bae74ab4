/*
 * The weapons rack backdrop: it owns the brown filler and builds a weapon grid and filter for the
 * Equipped view, all sized from ParentScale. Drawing takes two passes. PreDrawWeaponsRackFrame
 * goes first so the filler sits behind, then DrawWeaponsRackFrame draws the rack sprite on top.
 * The filler gets Offset plus the rack's vLocation, and the sprite gets Offset alone.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.TownMenu.Recruitment.CurrentWeapons;
using FendeMex.TownMenu.Recruitment.WeaponsAssignment;
using FendeMex.GenericUI;
using FendeMex.Weapons;


namespace FendeMex.TownMenu.Recruitment.WeaponsAssignment.WeaponsRack
{
    class WeaponsRackFrame : SEngine.GameObject
    {
        WeaponsGrid weaponsgrid;

        BrownHoleFiller brownholefiller;

        WeaponGridFilter weaponsgridfilter;
        public WeaponsRackFrame(float ParentScale, PlayerInventory playerinventory)
        {
            DrawRect = new Rectangle(811, 389, 213, 121);

            DrawOrigin.Y = 170;

            scale = ParentScale;


            brownholefiller = new BrownHoleFiller(scale);
            weaponsgridfilter = new WeaponGridFilter(ViewType.Equipped, playerinventory);
            weaponsgrid = new WeaponsGrid(weaponsgridfilter, playerinventory, ViewType.Equipped);
        }

        public void UpdateWeaponsRackFrame(float DeltaTime)
        {

        }

        public void  PreDrawWeaponsRackFrame(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            brownholefiller.DrawBrownHoleFiller(pointspritebatch, Offset+vLocation);
        }

        public void DrawWeaponsRackFrame(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            Draw(pointspritebatch, AssetContainer.UISheet, Offset);
        }
    }
}

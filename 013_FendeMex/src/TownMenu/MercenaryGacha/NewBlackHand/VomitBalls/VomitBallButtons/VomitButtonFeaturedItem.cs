/*
 * Shows a featured-item icon on a chest button, changing it over time for types that cycle. Each
 * new icon is fetched from FeaturedItemData with a fade and is held for 2 seconds. Then it fades
 * out, and once its alpha reaches 0 the next icon is fetched. For gold and potion types the first
 * fetch clears WillCycle, so the single bag icon stays.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.Gashapon;
using FendeMex.Gashapon.BlackHandGachaGenerator;

namespace FendeMex.TownMenu.MercenaryGacha.NewBlackHand.VomitBalls.VomitBallButtons
{
    class VomitButtonFeaturedItem 
    {
        GameObject icon;
        GameObject SpinningIconBG;

        bool WillCycle;

        private int LastChoice;

        float NewOneTimer;

        GachaPair refgp;

        Texture2D texturetodraw;

        public VomitButtonFeaturedItem(GachaPair gachapair, Player player)
        {
            // Starts at -1 so the first pick is never treated as a repeat.
            LastChoice = -1;
            refgp = gachapair;
            // Must start true, or SetItem would skip the first fetch and leave no icon set.
            WillCycle = true;
            icon = new GameObject();
            SetItem(player);

        }

        private void SetItem(Player player)
        {
            
            if (WillCycle)
            {
                icon.DrawRect = FeaturedItemData.GetItemsRectangle(refgp, ref WillCycle, player, ref LastChoice,ref texturetodraw);
                icon.SetDrawOriginToCentre();
                icon.SetAlpha(true, 0.3f, 0, 1f);
                NewOneTimer = 2;
                // Icons are drawn at scale 4, except hero and weapon types, which use 3. Both are
                // then scaled by the ultra-wide multiplier.
                icon.scale = 4f;
                GACHATYPE gatype = refgp.GetGachaType();
                switch (gatype)
                {
                    case GACHATYPE.Hero:
                    case GACHATYPE.Weapon:
                    case GACHATYPE.RareWeapon:
                    case GACHATYPE.WeaponOrHero: // Will hardly happen
                        icon.scale = 3;
                        break;
                }
                icon.scale *= Sengine.UltraWideSreenDownardsMultiplier;
            }
            
        }

        public void UpdateVomitButtonFeaturedItem(float DeltaTime,Player player)
        {
            if(NewOneTimer > 0)
            {
                NewOneTimer -= DeltaTime;
            }
            else if (WillCycle) // Only need to update if will cycle
            {
                // Starts the fade-out once, while the target is still high. Later frames fall
                // through to the alpha check until the icon is fully transparent.
                if (icon.fTargetAlpha > 0.1f) { icon.SetAlpha(true,0.3f,1,0); }
                
                else if (icon.fAlpha == 0)
                {
                    SetItem(player);
                }
            }
            // Runs every frame so fades keep progressing even for icons that no longer cycle.
            icon.UpdateColours(DeltaTime);
        }
        public void DrawVomitButtonFeaturedItem(SpriteBatch pointspritebatch, Vector2 Position)
        {
            // Places the icon 45 units above the frame's centre, scaled for ultra-wide screens.
            icon.vLocation.Y = -45 * Sengine.UltraWideSreenDownardsMultiplier;
            icon.Draw(pointspritebatch, texturetodraw, Position);
        }
    }
}

/*
 * Shows the player's collected count against the next target as gold text beside an event-specific
 * icon. Update watches CollectedSoFar, and on every change after the first reading sets a size
 * multiplier of 1.5 that falls back to 1 at 2 per DeltaTime unit, so the icon and text pulse for
 * 0.25 units. Draw applies the multiplier to both and shifts everything by the caller's Offset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using SEngine;
using FendeMex.GenericUI;
using FendeMex.Gashapon;
using FendeMex.TownMenu;
using FendeMex.TownMenu.World.IdleGame;

namespace FendeMex.TownMenu.World.IdleGame.UI
{
    internal class IdleCounter: GameObject
    {
     string Text;
     GameObject bucketobj;

        public IdleCounter()
        {
            bucketobj = new GameObject();
            bucketobj.SetDrawOriginToCentre();
            bucketobj.DrawRect = new Rectangle(230, 962, 28, 27);

            // The checks run in order, so Valentines overrides the CNY and Easter icon when both
            // flags are set.
            if (GameFlags.IsCNY || GameFlags.IsEaster || GameFlags.IsCNYTwo)
            {
                bucketobj.DrawRect = new Rectangle(403, 997, 23, 27);
            }
            if (GameFlags.IsValentines)
            {
                bucketobj.DrawRect = new Rectangle(706, 757, 30, 27);
            }
            bucketobj.vLocation = new Vector2(IdleGameUIManager.XPos, 50);
            bucketobj.scale = 2f;
            bucketobj.SetDrawOriginToPoint(DrawOriginPosition.CenterRight);

            SetAllColours(ColourData.GoldTextColour);

            vLocation = new Vector2(45, 0);
            // -1 means no count has been read yet, so the first reading does not trigger a pulse.
            Last = -1;
            Multiplier = 1f;
        }
        int Last;
        float Multiplier;
        public void UpdateCounter(Player player, float DeltaTime)
        {

            if (Last != player.idlegamestate.CollectedSoFar)
            {
                if (Last != -1)
                {
                    Multiplier = 1.5f;
                }
                Last = player.idlegamestate.CollectedSoFar;
            }


            Text = player.idlegamestate.CollectedSoFar.ToString() + "/" + player.idlegamestate.NextTGT.ToString(); ;
            if ( Multiplier>1)
            {
                Multiplier -= DeltaTime*2f;
                if (Multiplier < 1)
                {
                    Multiplier = 1f;
                }
            }
        }

        public void DrawIdleCounter(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            bucketobj.scale = 2f * Multiplier;
            bucketobj.Draw(pointspritebatch, AssetContainer.SpriteSheet, Offset);
            // vLocation is (45, 0), so the text sits 45 to the right of the icon's location plus
            // the offset.
            TextFunctions.DrawTextWithDropShadow(Text, AssetContainer.TextScaleFour*Multiplier , bucketobj.vLocation+vLocation+Offset,
                GetColour(), fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch, true);
        }

    }
}

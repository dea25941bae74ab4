/*
 * Builds new UITextButton instances from localized text ids at scale 1. Each one sits at a fixed
 * position in reference-screen coordinates. Every call returns a new button, so a caller can move
 * or change it without affecting buttons from other calls.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Localization = SEngine.Localization;

namespace FendeMex.GenericUI
{
    class ButtonGetter
    {
        internal static UITextButton GetBackButton()
        {
            UITextButton btnCoOp = new UITextButton(SEngine.Localization.Localization.GetText(432), 1f);
            btnCoOp.vLocation = new Vector2(150f, 675f);
            return btnCoOp;
        }

        internal static UITextButton GetOKButton()
        {
            UITextButton btnCoOp = new UITextButton(SEngine.Localization.Localization.GetText(325), 1f);
            btnCoOp.vLocation = new Vector2(874f, 675f);
            return btnCoOp;
        }

        internal static UITextButton GetPurchaseUpgradeButton()
        {
            UITextButton btnPurchase = new UITextButton(SEngine.Localization.Localization.GetText(433), 1f);
            // Half the reference width and half the reference height, which puts the button at the
            // centre of the reference screen.
            btnPurchase.vLocation = new Vector2(Sengine.ReferenceScreenRes.X * 0.5f, Sengine.ReferenceScreenRes.Y * 0.5f);
            return btnPurchase;
        }
    }      
}

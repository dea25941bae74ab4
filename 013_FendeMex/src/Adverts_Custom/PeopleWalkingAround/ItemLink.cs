/*
 * Holds the advert's link button and back button, which stay hidden until ActivateLastPage is
 * called. Once active, both are drawn with offsets from one shared lerper, and clicks are read
 * only once its value is 0. UpdateItemLink returns true when the back button is clicked, which
 * Advert_CustomManager treats as the request to leave.
 */
using Microsoft.Xna.Framework;
using FendeMex.Adverts_Custom.PeopleWalkingAround;
using SEngine;
using SEngine.Text;


using FendeMex.Adverts_Custom.AdData;

using SEngine.Localization;
using FendeMex.GenericUI;

namespace FendeMex.Adverts_Custom.PeopleWalkingAround
{
    class ItemLink
    { 

        UITextButton HotLink;
         UITextButton BackButton;
        SEngine.LerpHandler_Float Lerper;

        bool Active;
        public ItemLink(AdInfo adinfo)
        {
            Active = false;
            HotLink = new UITextButton(adinfo.ButtonText, 1);
            HotLink.vLocation = new Vector2(512, 100);
            BackButton = ButtonGetter.GetOKButton();
            Lerper = new LerpHandler_Float();
            Lerper.SetLerp(true, - 1024, 0, 2);
        }

        public void ActivateLastPage()
        {
            Active = true;
        }


        public bool UpdateItemLink(float DeltaTime, Player player, AdInfo adinfo)
        {
            bool ShowText = false;

            if (Active)
            {

                Lerper.UpdateLerpHandler(DeltaTime);

                if (Lerper.Value == 0)
                {
                    ShowText = BackButton.IsClicked(player.player.touchinput, Vector2.Zero, 10, 10); 
                    // The system back press is consumed here and never counts as a back-button
                    // click.
                    if (player.inputmap.BackTapped)
                    {
                        player.inputmap.BackTapped = false;
                        ShowText = false;
                    }

                    bool isHotLinkClicked = HotLink.IsClicked(player.player.touchinput, Vector2.Zero, 10, 10);



                    if (isHotLinkClicked)
                    {

                        // An app store shortcut takes precedence; the web address is opened only
                        // when the shortcut is None.
                        if (adinfo.appstorelinkerShortCut != ExternalLinks.None)
                        {
                            AppStoreLinker.OpenAppStore(adinfo.appstorelinkerShortCut);
                        }
                        else
                        {
                            AppStoreLinker.LaunchBrowser(adinfo.WWWLINK);
                        }

                    }

                }

            }

            return ShowText;
        }

        public void DrawItemLink(Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatch)
        {

            if (Active)
            {
                // Negating the lerper value gives the back button a positive X offset that shrinks
                // to 0. The link gets the raw value as a Y offset instead.
                BackButton.DrawButton(pointspritebatch, new Vector2(-Lerper.Value, 0));
                HotLink.DrawButton(pointspritebatch, new Vector2(0, Lerper.Value));
            }
        }
    }
}

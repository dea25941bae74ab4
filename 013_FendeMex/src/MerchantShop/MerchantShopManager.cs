/*
 * Builds and runs the travelling merchant's shop screen: a free-gift timer, four tappable offer
 * icons and a back button. MerchantShopManager creates one FreeStuff, whose availability is fixed
 * when it is built, and passes it to each ShopIcon. Each ShopIcon decides at construction whether
 * it is blocked, greyed, ticked or showing a countdown. Each frame the caller runs
 * UpdateMerchantShopManager, which slides the icons by a shared lerp value, collects any tapped
 * icon's type and lets a pending shortcut override replace it. DrawMerchantShopManager then draws
 * with that same offset, and ShopIconType.Count serves as the no-selection value throughout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.Gashapon.BlackHandGachaGenerator;
using FendeMex.LootUsage;
using FendeMex.Pets.InGame;
using FendeMex.TutorialSystem.TownMenuTutorial;
using FendeMex.TownMenu;
using FendeMex.TownMenu.CampFire;
using FendeMex.TownMenu.MainMenu;
using FendeMex.VikingCharacters.VillagePeople.TravellingMerchent.TravelCalculator;

namespace FendeMex.MerchantShop
{
    /// <summary>
    /// Label drawn over a blocked shop icon. The parameterless constructor puts it in waiting mode,
    /// which draws a two-line notice, while the start-time constructor draws a three-line notice
    /// instead.
    /// </summary>
    class CountDown
    {
        DateTime starttime;
        bool IsWait;
       
        string Text=" ";
        public CountDown( DateTime _starttime)
        {
            starttime = _starttime;
         
        }
        public CountDown()
        {
            IsWait = true;
        }
        public void UpdateCountDown()
        {
            if (IsWait == false)
            {
                bool WasServer;
                // Refreshes Text with the two-unit difference between the stored start time and
                // the manager's current time; whether that time came from the server is ignored
                // here.
                Text = TimeUtils.GetDifferenceInTimeAsString_TwoPrimeDigitOnly(starttime, Game1.timemanager.GetDateTimeNow(out WasServer));

            }
        }
        public void DrawCountDown(Vector2 Offset)
        {

            if (IsWait == true)
            {
                // Lines are centred on Offset and spaced 20 units apart, scaled by the screen
                // ratio: two lines at -10 and +10 here, three at -20, 0 and +20 below.
                TextFunctions.DrawJustifiedText("MORE", 3, Offset + new Vector2(0, -10*Sengine.ScreenRatioUpwardsMultiplier.Y), Color.Goldenrod, 1, AssetContainer.RevisedPixelFont, AssetContainer.pointspritebatch, true);
                TextFunctions.DrawJustifiedText("SOON", 3, Offset + new Vector2(0, 10 * Sengine.ScreenRatioUpwardsMultiplier.Y), Color.Goldenrod, 1, AssetContainer.RevisedPixelFont, AssetContainer.pointspritebatch, true);

            }
            else
            {
                TextFunctions.DrawJustifiedText("WEEK", 3, Offset + new Vector2(0, -20 * Sengine.ScreenRatioUpwardsMultiplier.Y), Color.Goldenrod, 1, AssetContainer.RevisedPixelFont, AssetContainer.pointspritebatch, true);

                TextFunctions.DrawJustifiedText("ENDS", 3, Offset + new Vector2(0,0 * Sengine.ScreenRatioUpwardsMultiplier.Y), Color.Goldenrod, 1, AssetContainer.RevisedPixelFont, AssetContainer.pointspritebatch, true);
                TextFunctions.DrawJustifiedText("ONLY", 3, Offset + new Vector2(0, 20 * Sengine.ScreenRatioUpwardsMultiplier.Y), Color.Goldenrod, 1, AssetContainer.RevisedPixelFont, AssetContainer.pointspritebatch, true);

            }
            
        }
    }
    /// <summary>
    /// Decides once, when built, whether the free gift can be claimed: either the last-gift time is
    /// at least 8 hours old by a server-backed clock, or the first-merchant tutorial is active.
    /// </summary>
    class FreeStuff
    {
     public   bool IsFreeStuffAvailable;
        public FreeStuff(Player player)
        {
            IsFreeStuffAvailable = false;
            // When the time manager is not on server time, or reports that its current value is
            // not server-backed, the gift stays unavailable unless the tutorial branch below sets
            // it.
            if (Game1.timemanager.IsCurrentlyUsingServerTime == true)
            {
                bool WasServer = false;
                DateTime Timenow = Game1.timemanager.GetDateTimeNow(out WasServer);
                if (WasServer == true)
                {
                    DateTime TimeFromPlayer = new DateTime(player.travellingmerchentData.TimeOfLastGift.Ticks);
                    // A stored gift time more than 2 hours in the future is pulled back to now
                    // plus 2 hours and saved, which caps the wait at 10 hours. For example, a
                    // stored time 5 hours ahead becomes 2 hours ahead, so the gift opens 10 hours
                    // from now instead of 13.
                    if (TimeFromPlayer > Timenow.AddHours(2))
                    {
                        TimeFromPlayer = Timenow.AddHours(2);
                        player.travellingmerchentData.TimeOfLastGift = TimeFromPlayer;
                        player.SaveThisPlayer();
                    }
                    TimeFromPlayer = TimeFromPlayer.AddHours(8);

                    // Available only once 8 hours have passed. A last gift at 10:00 gives 18:00,
                    // which is earlier than a now of 18:30, so the gift is offered; at 17:59 it is
                    // not.
                    if (TimeFromPlayer < Timenow)
                    {
                        IsFreeStuffAvailable = true;
                    }
                }

            }
            ///ft tutorial
            if (TownTutorialManager.activetowntutorial == ActiveTownTutorial.ShowMerchantForFirstTime)
            {
                // The first-merchant tutorial always offers the gift, whatever the clock says.
                IsFreeStuffAvailable = true;
            }
        }
        /// <summary>
        /// Rolls a random gift without touching the player's stored gift time. Next(0, 6) yields 0
        /// to 5. Values 0 to 3 pick Wood, Rope, Nails or Cloth with a count of 1 or 2, since Next's
        /// upper bound is exclusive. Values 4 and 5 give 150 to 199 gold, so gold comes up one time
        /// in three.
        /// </summary>
        public Gashapon.BlackHandGachaGenerator.GachaPair GiveFreeStuff()
        {
            LootList ReturnList = new LootList(true);
            Gashapon.BlackHandGachaGenerator.GachaPair gp = new Gashapon.BlackHandGachaGenerator.GachaPair();
            gp.SetGachaType(Gashapon.BlackHandGachaGenerator.GACHATYPE.Resource, false);
            gp.rarity_droptype = Gashapon.BlackHandGachaGenerator.RarityDropType.Normal;
            int Choice = Game1.Rnd.Next(0, 6);
            if(Choice==0)
            {
                gp.loottype = LootType.Wood;
                gp.CountOrIndex = Game1.Rnd.Next(1, 3);
            }
            else if(Choice == 1)
            {
                gp.loottype = LootType.Rope;
                gp.CountOrIndex = Game1.Rnd.Next(1, 3);
            }
            else if (Choice == 2)
            {
                gp.loottype = LootType.Nails;
                gp.CountOrIndex = Game1.Rnd.Next(1, 3);
            }
            else if (Choice == 3)
            {
                gp.loottype = LootType.Cloth;
                gp.CountOrIndex = Game1.Rnd.Next(1, 3);
            }
            else
            {
                // Gold needs its own gacha type, overriding the Resource type set above.
                gp.SetGachaType(Gashapon.BlackHandGachaGenerator.GACHATYPE.Gold, false);

                gp.loottype = LootType.Gold;
                gp.CountOrIndex = Game1.Rnd.Next(150, 200);

            }
            return gp;
        }
    }
   /// <summary>
   /// Owns the shop screen's icons, slide lerp and back button. The caller must build it with
   /// IsShop true before calling its update or draw methods, since the early return leaves the icon
   /// list and lerper unset.
   /// </summary>
   class MerchantShopManager
    {
       public FreeStuff freestuff;

        List<ShopIcon> shopicons;
        SEngine.LerpHandler_Float Lerper;
        FendeMex.GenericUI.UITextButton Back_btn;
        TravellingMerchantRevealManager shoprevealthing;
     
        public MerchantShopManager(Player player,bool IsShop=true)
        {


         
            // Created before the early return so that a non-shop instance still exposes gift
            // availability through freestuff.
            freestuff = new FreeStuff(player);

            if (IsShop == false)
            {

                return;
            }

            // Stops the town menu from being dragged while the shop is open.
            TownMenu.MenuPositionHandler.BlockMenuDrag = true;
            shopicons = new List<ShopIcon>();
            // Icon order matters because indices 0 to 3 are placed below into a 2 by 2 grid. The
            // free gift and first pack go in the left column at x 512, and the second pack and
            // monster box go in the right column at x 768.
            shopicons.Add(new ShopIcon(ShopIconType.FreeThing, player, freestuff));
          
            shopicons.Add(new ShopIcon(ShopIconType.FTBP01, player, freestuff));
            shopicons.Add(new ShopIcon(ShopIconType.FTBP02, player, freestuff));

            shopicons.Add(new ShopIcon(ShopIconType.MonsterBox, player, freestuff));
      


            ///put em into the place

            Lerper = new LerpHandler_Float();



            // The lerp value drives the slide. Icons are offset by Value times 1024 to the right
            // and the back button by Value times 200 to the left, so at Value 0 everything sits at
            // its set position.
            Lerper.SetLerp(true, 1, 0, 3,false);
            shopicons[0].vLocation = new Vector2(512, 200);
            shopicons[1].vLocation = new Vector2(512, 400);
            shopicons[2].vLocation = new Vector2(768, 200);
            shopicons[3].vLocation = new Vector2(768, 400);
            // No back button is created during the first-merchant tutorial, so GoBack stays false
            // there.
            if (TownTutorialManager.activetowntutorial != ActiveTownTutorial.ShowMerchantForFirstTime)
            {
                Back_btn = GenericUI.ButtonGetter.GetBackButton();
            }

        }
        /// <summary>
        /// Returns the type of the icon tapped this frame, or ShopIconType.Count when none was
        /// tapped. If more than one icon reports a tap, the last in list order wins.
        /// </summary>
        public ShopIconType UpdateMerchantShopManager(Player player,float DeltaTime, out bool GoBack)
        {
          
            ShopIconType SelectedType = ShopIconType.Count;
       
            Lerper.UpdateLerpHandler(DeltaTime);
            for (int i = 0; i < shopicons.Count; i++)
            {
                if (shopicons[i].UpdateShopIconType(player,new Vector2(Lerper.Value * 1024, 0), DeltaTime) == true)
                {
                    SelectedType = shopicons[i].shopicontype;
                }
            }
            GoBack = false;
            if (Back_btn != null)
            {
                // The hit test uses the same lerp-based offset as the button's draw, so taps match
                // where the button appears mid-slide.
                GoBack = Back_btn.IsClicked(player.player.touchinput, new Vector2(Lerper.Value * -200, 0));
            }
            ///check if we should force
            if(TownMenu.TownShortcut_OverrideManager.ForceThisNomadSubMenu!= ShopIconType.Count)
            {
                // A pending shortcut override replaces any tap and is reset to Count, so it takes
                // effect for one update only.
                SelectedType = TownMenu.TownShortcut_OverrideManager.ForceThisNomadSubMenu;
                TownMenu.TownShortcut_OverrideManager.ForceThisNomadSubMenu = ShopIconType.Count;
            }
            return SelectedType;
        }
        public void DrawMerchantShopManager(MainMenuManager mainmenumanager)
        {
            for (int i = 0; i < shopicons.Count; i++)
            {
                shopicons[i].DrawShopIconType(new Vector2(Lerper.Value * 1024, 0));
            }
            // The reveal overlay is optional and is drawn over the icons when set.
            if(shoprevealthing!=null)
            {
                shoprevealthing.DrawTravellingMerchantRevealManager(AssetContainer.pointspritebatch,mainmenumanager);
            }
            if (Back_btn != null)
            {
                Back_btn.DrawButton(AssetContainer.pointspritebatch, new Vector2(Lerper.Value * -200, 0));

            }
        }

    }
    class NoInternet
    {
        public NoInternet()
        {

        }
    }
    /// <summary>
    /// One tappable shop offer, made of a frame from UISheetTwo, a centred middle piece, an
    /// optional animated pet, a tick for owned offers and an optional countdown. Blocked is fixed
    /// at construction and stops taps.
    /// </summary>
    class ShopIcon : GameObject
    {

        CountDown countdown;
        NoInternet nointernet;
        GameObject middlepiece;
        AnimatedGameObject  ExMiddlePiece;
        Texture2D midtex;
        Texture2D exMidTex;
        GameObject Tick;
        public ShopIconType shopicontype;
        bool Blocked;
         public ShopIcon(ShopIconType icontype, Player player,FreeStuff freeestuff)
        {

            Blocked = false;
            shopicontype = icontype;

            // Scale 3, reduced by the screen ratio, is shared by the frame, middle piece and tick
            // so they line up.
            scale = 3 * Sengine.ScreenRationReductionMultiplier.Y;
            DrawRect = new Rectangle(415, 180, 49, 67);
            middlepiece = new GameObject();
            middlepiece.scale = scale;
            SetDrawOriginToCentre();
          // UISheet is the default middle texture; the free gift and monster box switch to
          // UISheetThree and halve their scale.
          midtex  = AssetContainer.UISheet;
            Tick = new GameObject();
       
            Tick.DrawRect = new Rectangle(100, 150, 27, 20);
            Tick.SetDrawOriginToCentre();
            Tick.scale = scale;
            Tick.bActive = false;
            // Blocked icons are greyed by setting each colour channel to this factor.
            float ColourThing = 0.5f;



            switch (icontype)
            {
                case ShopIconType.FreeThing:
                    middlepiece.DrawRect = new Rectangle(697, 563, 59, 59);
                    midtex = AssetContainer.UISheetThree;
                    middlepiece.scale /= 2;
                    // An unavailable gift gets a waiting countdown, which draws its two-line
                    // notice rather than a timer.
                    if (freeestuff.IsFreeStuffAvailable==true)
                    {
                        Blocked = false;
                    }
                    else
                    {
                        Blocked = true;
                        countdown = new CountDown();
                        middlepiece.SetAllColours(ColourThing, ColourThing, ColourThing);
                    }
                    break;
       
                case ShopIconType.FTBP01:
                    middlepiece.DrawRect = new Rectangle(518, 100, 36, 34);
                    // The tutorial check comes first, so during the tutorial the pack is blocked
                    // and greyed but never ticked, even if already bought.
                    if (TownTutorialManager.activetowntutorial == ActiveTownTutorial.ShowMerchantForFirstTime)
                    {
                        Blocked = true;
                        middlepiece.SetAllColours(ColourThing, ColourThing, ColourThing);
                    }
                    else if (player.travellingmerchentData.HasPurchasedFTBP0 == true)
                    {
                        Blocked = true;
                        Tick.bActive = true;
                         middlepiece.SetAllColours(ColourThing, ColourThing, ColourThing);
                    }
                    break;

                case ShopIconType.FTBP02:
                 middlepiece.DrawRect = new Rectangle(863, 511, 33, 25);
                    ExMiddlePiece = new AnimatedGameObject();

                    int Frames = 0;
                    Weapons.Weapon W = Weapons.Weapon.None;
                    float FT = 0;
                    // GetPetAnimation fills the frame count, frame time and texture through its
                    // ref arguments and returns the rectangle used to set up the animation; the
                    // weapon output is not used.
                    ExMiddlePiece.DrawRect = Pets.InGame.PetDataStuff.PetData.GetPetAnimation(PETTYPE.Wolf, ref Frames, ref FT, ref exMidTex, ref W);
                    ExMiddlePiece.SetUpAnimation(ExMiddlePiece.DrawRect, Frames, true, FT, FT, Game1.Rnd, false, 0);
                    ExMiddlePiece.SetDrawOriginToCentre();
                    if (TownTutorialManager.activetowntutorial == ActiveTownTutorial.ShowMerchantForFirstTime)
                    {
                        Blocked = true;
                         ExMiddlePiece.SetAllColours(ColourThing, ColourThing, ColourThing);
                        middlepiece.SetAllColours(ColourThing, ColourThing, ColourThing);
                    }
                    else if (player.petinventory.petstatuses[1].GetUnlcoked()==true)
                    {
                        // Unlocked status of pet slot 1 marks this pack as owned; the check after
                        // the branch then greys both pieces.
                        Tick.bActive = true;
                        Blocked = true;
                    }
                    if(Tick.bActive==true)
                    {
                        Blocked = true;
                        ExMiddlePiece.SetAllColours(ColourThing, ColourThing, ColourThing);
                        middlepiece.SetAllColours(ColourThing, ColourThing, ColourThing);
                    }
                    break;

                case ShopIconType.MonsterBox:
                    // The new Mbox is stored on the travelling merchant's scheduler, so each
                    // ShopIcon of this type replaces the box that scheduler holds. The
                    // availability check below reads it back from there.
                    Mbox m = new Mbox(player);
                    middlepiece.DrawRect = new Rectangle(817, 563, 59, 59);
                    midtex= AssetContainer.UISheetThree;
                    middlepiece.scale /= 2;
                    VikingCharacters.VillagePeople.TravellingMerchent.TravellingMerchantGuy.scheduler.mbox = m;
                    if (TownTutorialManager.activetowntutorial == ActiveTownTutorial.ShowMerchantForFirstTime)
                    {
                        Blocked = true;
                        middlepiece.SetAllColours(ColourThing, ColourThing, ColourThing);
                    }
                    else if (VikingCharacters.VillagePeople.TravellingMerchent.TravellingMerchantGuy.scheduler.mbox.MboxIsAvailable == false)
                    {
                        Blocked = true;
                        // The countdown starts from the box's StartTime, which UpdateCountDown
                        // compares against the current time each frame.
                        countdown = new CountDown(VikingCharacters.VillagePeople.TravellingMerchent.TravellingMerchantGuy.scheduler.mbox.StartTime);
                        middlepiece.SetAllColours(ColourThing, ColourThing, ColourThing);
                    }
                    break;


            }

            // Centring after the switch uses whichever DrawRect each case chose.
            middlepiece.SetDrawOriginToCentre();
        }
        /// <summary>
        /// Animations and countdowns advance even on blocked icons; after that, only unblocked
        /// icons are hit-tested against the first tap.
        /// </summary>
        public bool UpdateShopIconType(Player player, Vector2 Offset, float DeltaTime)
        {

            if(ExMiddlePiece!=null)
            {
                ExMiddlePiece.UpdateAnimation(DeltaTime);
            }
            if(countdown!=null)
            {
                countdown.UpdateCountDown();
            }
            if(Blocked==true)
            {
                return false;
            }
            // A tap X of 0 or less is treated as no tap.
            if (player.player.touchinput.MultiTouchTapArray[0].X > 0)
            {
               
                // Checks the tap against the frame rectangle's width and height at vLocation plus
                // Offset, scaled by the icon scale, with the height also multiplied by the upward
                // screen ratio.
                return MathStuff.CheckPointCollision(true, vLocation + Offset, scale, DrawRect.Width, DrawRect.Height* Sengine.ScreenRatioUpwardsMultiplier.Y, player.player.touchinput.MultiTouchTapArray[0]);
            }
            return false;
        }
        public void DrawShopIconType(Vector2 Offset)
        {
            // The child pieces are never given their own location, so they are drawn at Offset
            // plus this icon's vLocation to sit on the frame.
            Draw(AssetContainer.pointspritebatch, AssetContainer.UISheetTwo,Offset);

            middlepiece.Draw(AssetContainer.pointspritebatch,midtex, Offset + vLocation);
            if(ExMiddlePiece!=null)
            {
                // Scale is copied on every draw because the animated piece is created without one.
                ExMiddlePiece.scale = scale;
                ExMiddlePiece.Draw(AssetContainer.pointspritebatch, exMidTex, Offset + vLocation);
            }
            if(Tick.bActive==true)
            {
                Tick.Draw(AssetContainer.pointspritebatch, AssetContainer.UISheet, Offset + vLocation);
            }
            if (countdown != null)
            {
                countdown.DrawCountDown(Offset + vLocation);
            }
          
        }

    }
}

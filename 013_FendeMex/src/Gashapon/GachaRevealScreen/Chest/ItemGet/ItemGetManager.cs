/*
 * Runs the item reveal after the chest opens. ItemGetManager owns a rarity banner (ItemGetText)
 * and an item icon (ItemGFX), both built from the same GachaPair. Both stay idle until
 * ActivateItemGetManager is called. After that, each update slides the banner down and pops the
 * icon in. IsComplete is set once the icon's position lerper reaches exactly 1. ItemGFX picks its
 * texture and source rectangle by gacha type. For duplicate heroes it also drives a soul spinner
 * that fades the icon out.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using SEngine;
using SEngine.Lerp;
using FendeMex.Weapons;
using FendeMex.Gashapon.BlackHandGachaGenerator;
using FendeMex.GenericUI.UIData;
using FendeMex.GenericUI;
using FendeMex.LootUsage;
using FendeMex.HeroInfo;
using FendeMex.Pets;

namespace FendeMex.Gashapon.GachaRevealScreen.Chest.ItemGet
{
    class ItemGetManager
    {

        ItemGetText itemgettext;
        public ItemGFX itemgfx;

        

        bool Active;
        /// <summary>
        /// Once set to true it is never reset here.
        /// </summary>
        public bool IsComplete;

        public ItemGetManager(GachaPair gachapair)
        {
            
            this.itemgettext = new ItemGetText(gachapair);
            this.itemgfx = new ItemGFX(gachapair);

            this.IsComplete = false;

           


        }

        public void StartLerpyExit()
        {
            this.itemgettext.StartLerpyExit();
        }

        public void ActivateItemGetManager()
        {
            this.Active = true;
            this.itemgettext.ActivateTextDrop();
        }

        public void UpdateIconGetManager(float DeltaTime)
        {
            if (this.Active)
            {


                this.itemgettext.UpdateItemGetText(DeltaTime);
                itemgfx.updateItemGFX(DeltaTime);

                // This is an exact float comparison, so it relies on the PopLerper landing on
                // exactly 1.0.
                if (this.itemgfx.plerperPosition.CurrentValue == 1.0f)
                {
                    IsComplete = true;
                }

               

            }
           
        }

        public void DrawIconsGetManager(SpriteBatch pointspritebatch, Vector2 Position, Vector2 ExitXOffset)
        {
            if (Active)
            {
                // The banner uses the exit offset, while the icon is placed at Position.
                this.itemgettext.DrawItemGetText(pointspritebatch, ExitXOffset);
                this.itemgfx.DrawItemGFX(pointspritebatch, Position);
               
            }

           
        }


    }

    class ItemGetText:GameObject
    {
        string MainText;
       

        

        CrashLerper crashlerp;
        Vector2 ExtraOffset;

        public ItemGetText(GachaPair gachapair)
        {
            this.bActive = false;

            // Rarities other than the three below keep this single space as their text.
            MainText = " ";
            switch (gachapair.rarity_droptype)
            {
                case RarityDropType.Rare:
                    MainText = SEngine.Localization.Localization.GetText(424);
                break;

                case RarityDropType.VeryRare:
                    MainText = SEngine.Localization.Localization.GetText(425);
                break;

                case RarityDropType.UltraRare:
                    MainText = SEngine.Localization.Localization.GetText(426);
                break;
            }

             crashlerp = new CrashLerper();
            crashlerp.SetCrashLerper(true, 50, 0, 1, 0);

            this.ExtraOffset = new Vector2(0,0);

            // Worked example: ExtraOffset.Y is the lerp value times 300, so a value of 1 moves the
            // banner from y -200 to y 100.
            this.vLocation = new Vector2(512, -200);
            this.SetAllColours(GenericUI.ColourData.GoldTextColour);
        }

        public void ActivateTextDrop()
        {
            this.bActive = true;
        }

       

        public void StartLerpyExit()
        {

        }



        public void UpdateItemGetText(float DeltaTime)
        {

            if (this.bActive)
            {
                // The banner lerp runs at half of real time.
                crashlerp.UpdateCrashLerper(DeltaTime * 0.5f);

                this.ExtraOffset.Y = this.crashlerp.CurrentValue * 300;
            }
        }

        public void DrawItemGetText(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            if (this.bActive)
            {
                // The scale is forced to 8 on every draw.
                this.scale = 8;
                TextFunctions.DrawJustifiedText(MainText, scale, this.vLocation + this.ExtraOffset + Offset, this.GetColour(), this.fAlpha, AssetContainer.PixelFont, pointspritebatch, true, false);

            }
            
        }

    }

    class ItemGFX : GameObject
    {
        public float TargetScale;

        PopLerper plerper;
        public PopLerper plerperPosition;

        bool UseLerp;

        Vector2 VerticalOffset;

        internal static Rectangle BagOfoldRectangle = new Rectangle(271, 0, 12, 13); 

       
        Texture2D ReffedTexture;


       
        FendeMex.GenericUI.UIData.HeroSoulSpinner HeroSpinner;
        public bool SpinnerIsGo = false;


        public ItemGFX(GachaPair gachapair)
        {
            this.UseLerp = true;

            // With UseLerp on, the displayed scale is the pop lerper value times this target.
            this.TargetScale = 12; //targetscale for gacha reveal
           
            
            this.plerper = new PopLerper(0, 1.5f, 1, 0.4f, 0.2f, 0);
            // Both lerpers share the same settings, but this one is updated at half speed and
            // moves the icon vertically instead of scaling it.
            this.plerperPosition = new PopLerper(0, 1.5f, 1, 0.4f, 0.2f, 0);
            this.VerticalOffset = Vector2.Zero;

            

            switch (gachapair.GetGachaType())
            {
                case GACHATYPE.Weapon:
                    this.ReffedTexture = AssetContainer.SpriteSheet2;
                    this.DrawRect = WeaponData.GetWeaponRect((Weapon)gachapair.CountOrIndex, false);
                break;

                case GACHATYPE.Hero:
                // The portrait lookup below takes this texture by ref, so it can replace the
                // sheet.
                this.ReffedTexture = AssetContainer.PeopleSheet;

                if (gachapair.HSo > 0)
                { 
                        
                    this.HeroSpinner = new HeroSoulSpinner(gachapair.HSo, false);
                    this.SpinnerIsGo = true;
                }

                this.DrawRect = FendeMex.HeroInfo.HeroData.GetHeroPortraitRectangle((FendeMex.HeroInfo.HEROTYPE)gachapair.CountOrIndex, ref this.ReffedTexture, false);
                break;


                case GACHATYPE.PetToken:
                this.ReffedTexture = AssetContainer.UISheet;
              
                // For pet tokens, CountOrIndex is cast to a pet type.
                this.DrawRect = FendeMex.Pets.InGame.PetDataStuff.PetData.GetPetTokenRectangle((FendeMex.Pets.InGame.PETTYPE)gachapair.CountOrIndex);
                break;




                case GACHATYPE.Resource:
                this.ReffedTexture = AssetContainer.UISheet;
                this.DrawRect = GashaponData.GetDrawRectForGashapon(gachapair.loottype);
                break;

                case GACHATYPE.Gold:
                this.ReffedTexture = AssetContainer.UISheet;
              
                this.DrawRect = ItemGFX.BagOfoldRectangle;
                break;

                case GACHATYPE.PremiumCurrency:
                this.ReffedTexture = AssetContainer.UISheet;
                this.DrawRect = new Rectangle(329, 0, 12, 12);
                break;

            }

            // This runs last, once DrawRect has been set for the matching type.
            this.SetDrawOriginToCentre();
        }

        public void AutoCompeyePopLerp()
        { 
            this.UseLerp = false;
        }


        public void updateItemGFX(float DeltaTime)
        {
            if (this.UseLerp)
            { 
                this.plerper.OnUpdate(DeltaTime);
                this.plerperPosition.OnUpdate(DeltaTime * 0.5f);

                if (this.fTargetAlpha > 0.5f)
                {
                    // Scale follows the lerp only while the target alpha is above 0.5. After the
                    // spinner fades the icon, the shrink below is not overwritten.
                    this.scale = this.plerper.CurrentValue * TargetScale;
                }

                // Worked example: a lerp value of 0 puts the icon 40 units up, and a value of 1
                // puts it at its resting position.
                this.VerticalOffset.Y = -40*(1 - this.plerperPosition.CurrentValue);
            }
            else
            { 
                this.scale = this.TargetScale;
            }

            if (this.SpinnerIsGo)
            {
                bool bSpinClosed = this.HeroSpinner.UpdateHeroSoulSpinner(DeltaTime);
                if (bSpinClosed) this.SetAlpha(false, 0.5f, 1, 0);

                if (this.fTargetAlpha < 0.5f)
                {
                    // The icon shrinks by 45 per second and is clamped at 0; from the target scale
                    // of 12 this takes about 0.27 seconds.
                    this.scale -= DeltaTime * 45;

                    if (this.scale < 0 ) this.scale = 0;
                }

                this.UpdateColours(DeltaTime);
            }
            


        }

        public void DrawItemGFX(SpriteBatch pointspritebatch, Vector2 Position)
        {
            this.Draw(pointspritebatch, this.ReffedTexture, Position + this.VerticalOffset);


            if (this.SpinnerIsGo)
            {
                // The transition starts once the icon is drawn right of x 370, and the call is
                // made again on every frame after that.
                if (Position.X > 370)
                { 

                    this.HeroSpinner.StartTransition();
                }

                this.HeroSpinner.DrawHeroSoulSpinner(pointspritebatch, Position + this.VerticalOffset);


            }




        }


    }
}

/*
 * Drives one slot of the reveal panel: a backdrop, a big frame that pops in when the slot is
 * revealed, a spinner and a text handler. The slot's category fixes its horizontal place and tint,
 * and it is passed with the gacha data to both helpers. Each update advances the pop animation and
 * reports completion once. That report is the flag handed to the spinner and the trigger for the
 * text reveal. Positions held here are relative to the panel, so callers add the panel's location.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Lerp;
using FendeMex.Gashapon;
using FendeMex.LootUsage;
using FendeMex.TownMenu;

namespace FendeMex.Gashapon
{
    class GashaponMiniFrame : GameObject
    {
        GachaSpinnerManager gachaspinmanager;

        PopLerper poplerper;

        /// <summary>
        /// Horizontal distance from the panel centre: Gold slots sit at -134, Recruits and
        /// land-battle slots at +134, and any other category at 0.
        /// </summary>
        static int OffsetFromCenter = 134;

        /// <summary>
        /// Public so the panel can swap its DrawRect for highlight frames; it stays hidden until
        /// ActivateAppearance.
        /// </summary>
        public GameObject BigFrame;

        /// <summary>
        /// Guards pop completion so that Finished and RevealActivated fire on one update only.
        /// </summary>
        bool HasCompletedPopping;

        MiniFrameTextHandler miniframetexthandler;

        /// <summary>
        /// Set by ForceStopForIAP; it hides the backdrop in DrawMiniFrame.
        /// </summary>
        bool IsForIAP;

        public GashaponMiniFrame(GashaponCategories gachaponCategory, GashaponCalculator.GachaGen gachagen)
        {
            IsForIAP = false;
            miniframetexthandler = new MiniFrameTextHandler(gachaponCategory, gachagen);
            HasCompletedPopping = false;
            DrawRect = new Rectangle(185, 0, 41, 50);
            SetDrawOriginToCentre();
            gachaspinmanager = new GachaSpinnerManager(gachaponCategory,gachagen);
            scale = SceneData.PixelScale;
            vLocation = new Vector2(0, 12f);

            if(gachaponCategory == GashaponCategories.Gold)
            {
                vLocation.X -= OffsetFromCenter;
            }
            else if(gachaponCategory == GashaponCategories.Recruits || gachaponCategory == GashaponCategories.LandBattle_HeroeAndPets)
            {
                vLocation.X += OffsetFromCenter;
            }

            BigFrame = new GameObject();
            BigFrame.DrawRect = new Rectangle(227, 0, 43, 51);
            BigFrame.scale = SceneData.PixelScale;
            BigFrame.SetDrawOriginToCentre();
            // BigFrame copies vLocation after the Gold or Recruits shift, so both are drawn at the
            // same spot.
            BigFrame.vLocation = vLocation;
            BigFrame.bActive = false;
            BigFrame.SetAlpha(false, 0.2f, 0f, 1f);

            poplerper = new PopLerper(0.8f, 1.1f, 1f, 0.4f, 0.2f, 0f);

            if(gachaponCategory == GashaponCategories.LandBattle_HeroeAndPets)
            {
                SetAllColours(new Vector3(0.7f, 1f, 0.7f));
            }


  
        }


        public bool UpdateMiniFrame(float DeltaTime, Vector2 MainFramePosition, bool OverrideAndStopNow = false)
        {
            bool Finished = false;

            if(BigFrame.bActive)
            {
                BigFrame.UpdateColours(DeltaTime);


                poplerper.OnUpdate(DeltaTime);
                // The pop lerper's value multiplies the base pixel scale, so a value of 1.1 draws
                // the frame 10% larger than its rest size.
                BigFrame.scale = SceneData.PixelScale * poplerper.CurrentValue;
                // Completion is reported on one update only; after that, Finished stays false
                // unless OverrideAndStopNow is passed.
                if(poplerper.HasCompleted && HasCompletedPopping == false)
                {
                    HasCompletedPopping = true;
                    Finished = true;
                    miniframetexthandler.RevealActivated();
                }

            }

            if(OverrideAndStopNow)
            {
                Finished = true;
            }

            // Every update the spinner gets the slot's absolute position and this flag, which is
            // true only on the pop-completion update or when overridden.
            gachaspinmanager.UpdateGachaSpinnerManager(Finished, DeltaTime,vLocation + MainFramePosition);

            
                // The text handler advances on every update, whether or not the frame has been
                // revealed.
                miniframetexthandler.UpdateMiniFrameTextHandler(DeltaTime);



            return Finished;
        }

        public void ForceStopForIAP()
        {
            // Each call multiplies scale by 1.5 again, so two calls give 2.25 times the size.
            scale = scale * 1.5f;
            gachaspinmanager.objectsetting.ForceStop(true);
            miniframetexthandler.RevealActivated();
            miniframetexthandler.SwicthScaleForIAP(false);
            IsForIAP = true;

        }




        public void ActivateAppearance()
        {
            BigFrame.bActive = true;
        }


        public void DrawMiniFrame(SpriteBatch pointspritebatch, Vector2 MainFramePosition)
        {    
            if (!IsForIAP)
            {
            Draw(pointspritebatch, AssetContainer.UISheet, MainFramePosition);//The Backdrop

            }

            if (BigFrame.bActive)
            {
                BigFrame.Draw(pointspritebatch, AssetContainer.UISheet, MainFramePosition);
            }

        

            gachaspinmanager.DrawGachaSpinnerManager(pointspritebatch, vLocation + MainFramePosition);//Does the Spinning.
            // The text is drawn with the big frame's alpha, so it fades with that frame.
            miniframetexthandler.DrawMiniFrameTextHandler(pointspritebatch, vLocation + MainFramePosition, BigFrame.fAlpha);
        }
        

        public void postdraw(SpriteBatch pointspritebatch, Vector2 MainFramePosition)
        {    
            gachaspinmanager.PostDraw(pointspritebatch);//Draws what appears on top.
        }
    }
}

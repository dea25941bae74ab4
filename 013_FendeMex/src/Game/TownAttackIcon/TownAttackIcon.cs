/*
 * Shows a town's attack icon as the world scrolls. TryToSpawn places the icon at the town's world
 * X, and each UpdateTownAttackIcon turns that into a screen position. When the icon passes screen
 * X 900, it activates a white line, sets up its elements, notifies wave data and asks for a
 * zoom-out. Near the left edge it starts deactivating. Taps are tested and drawing happens only
 * while the line is active, and the icon goes inactive together with the line.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Input;
using FendeMex.Game.Tutorial;
using FendeMex.Game.World;
using FendeMex.Game.World.Data;
using FendeMex.WorldLayout;
using FendeMex.TownMenu;
using FendeMex.TownMenu.RoutePicker;
using FendeMex.TownMenu.World;

namespace FendeMex.Game.TownAttackIcon
{
    class TownAttackIcon : GameObject
    {
        TownName townname;
        Vector2 TownX;

        WhiteLine whiteline;

        Vector2 Height;

        bool Deactivating;

        bool HasBeenEarned;

        ElementsContainer elementscontainer;

        public TownAttackIcon()
        {
            elementscontainer = new ElementsContainer();
            DrawRect = new Rectangle(0, 108, 99, 101);
            bActive = false;
            whiteline = new WhiteLine();
            SetDrawOriginToCentre();
            scale = SceneData.PixelScale;

            Deactivating = false;

            // Offset from the town position to the icon's centre: 100 plus half the scaled icon
            // height, upward. With a pixel scale of 2 it is -100 - 101 = -201.
            Height = new Vector2(0, -100);
            Height.Y -= DrawRect.Height * scale * 0.5f;

        }


        /// <summary>
        /// Reuses HasBeenEarned from the last TryToSpawn instead of querying the player again.
        /// </summary>
        public void SetNewAttackIconc(TownName _townname, Player player) 
        {
            townname = _townname;
            elementscontainer.SetUp(townname, HasBeenEarned, player);
        }



        public bool TryToSpawn(TownName _townname, Player player)
        {
            bool successful = false;
            // A spawn request while the icon is active is ignored and returns false.
            if (!bActive)
            {
                HasBeenEarned = player.trophy_andworldprogress.HasThisThisCityComplete(RouteSelectionManager.currentlyselectedRoute, _townname, WaveWrapManager.CurrentWave);

                Deactivating = false;
                successful = true;
                TownX.X=WorldLayoutData.GetTownLocation((int)_townname);
                TownX.Y = -100;

                SetZDepth(WorldData.ClosestVillageLineZDepthMax);

                bActive = true;

                townname = _townname;

                elementscontainer.SetUp(townname, HasBeenEarned, player);

            }
            return successful;
        }

        public bool UpdateTownAttackIcon(float DeltaTime, out bool ZoomOutNow, TouchInput touchinput, out bool PlayerTappedIcon, bool GameIsOver, Player player)
        {
            ZoomOutNow = false;
            PlayerTappedIcon = false;
            bool IsDeactivated = false;

            if (bActive)
            {
                if (GameTutorialChecker.GameTutorialState == GameTutorialState.SelectFirstPortToBattle && fAlpha!=1)
                { 
                    SetAlpha(false, 1.0f, 1, 1.0f);
                }
                elementscontainer.UpdateElementsContainer(DeltaTime, HasBeenEarned);
                vLocation = RenderMath.TranslateWorldOffsetDistanceToScreenSpace(TownX, ZDepth_Inverted, true, false, 0, 0);
               
                // whiteline.bActive stays true until the line deactivates, so this block runs once
                // per spawn.
                if (vLocation.X < (900) && !whiteline.bActive && !GameIsOver)
                {
                    elementscontainer.SetUp(townname, HasBeenEarned, player);
                    whiteline.ActivateIcon();
                    EnemyProjectilesWaveData.NewTownHasSpawned(townname);
                    ZoomOutNow = true;
                    SetAlpha(false, 0.2f, 0.0f, 1.0f);
                }
                // Deactivating stops the fade-out from restarting on each update while the icon
                // stays left of 150.
                if (vLocation.X < (0 + 150) && !Deactivating)
                {
                    Deactivate();
                }
                
                if (whiteline.bActive)
                {

                    // A tap counts as present when its X is non-negative. The town under attack is
                    // set on any tap, but PlayerTappedIcon is true only when the tap hits the
                    // icon's box.
                    if (touchinput.MultiTouchTapArray[0].X >= 0)
                    {
                        PlayerTappedIcon = MathStuff.CheckPointCollision(true, vLocation + Height, scale, DrawRect.Width, (DrawRect.Height) * Sengine.ScreenRatioUpwardsMultiplier.Y, touchinput.MultiTouchTapArray[0]);
                        FendeMex.BeachBattle.BeachBattleManager.townnameUnderAttack = townname;
                    }
                    whiteline.UpdateWhiteLine(DeltaTime);
                    if (whiteline.IsFullyExtended)
                    {
                        UpdateColours(DeltaTime);
                    }

                    // The icon stays active until the white line finishes deactivating, and the
                    // return value is true only on the update where that happens.
                    bActive = whiteline.bActive;

                    if (!bActive)
                    {
                        IsDeactivated = true;
                    }
                }
                
            }
            return IsDeactivated;
        }

        public void Deactivate()
        {
            // This only starts the fade. UpdateTownAttackIcon clears bActive later, once the white
            // line is inactive.
            Deactivating = true;
            whiteline.Deactivate();
            SetAlpha(true, 0.3f, 1, 0.0f);
        }

        public void DrawTownAttackIcon(SpriteBatch pointspritebatch, float AlphaCycle)
        {
            
            // Before the line activates, the icon is active but not drawn.
            if (whiteline.bActive)
            {
                whiteline.DrawWhiteLine(pointspritebatch, vLocation);


                    Draw(pointspritebatch, AssetContainer.UISheet, Height);
                elementscontainer.DrawElementsContainer(pointspritebatch, vLocation + Height, fAlpha, AlphaCycle);

            }
        }
    }
}

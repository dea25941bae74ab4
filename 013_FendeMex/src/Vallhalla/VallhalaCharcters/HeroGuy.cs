/*
 * Plays the fallen hero in the Valhalla scene. The hero is first carried hanging under the first
 * valkyrie and is dropped with a bounce when the valkyrie manager signals it; after that he is
 * turned into a star, revived or sent walking off. This object tracks the position, while the
 * Character named hero is what gets drawn. Until AllowNormalUpdate is set, the character is pinned
 * to that position each frame; afterwards it walks on its own toward its TargetLocation.
 * TurnInToStar must be called before Revive, since Revive and the per-frame star update both use
 * the manager it creates.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.HeroInfo;
using PixelCharacter;
using SEngine.Particles; 

namespace FendeMex.Vallhalla.VallhalaCharcters
{
    class HeroGuy:AnimatedGameObject
    {
        /// <summary>
        /// Starts true, so the drop always creates the bouncer before the branch that uses it runs.
        /// </summary>
        bool IsAttachedToValktrie=true;
        BounceController bouncer;
        
         Character hero;

         bool AllowNormalUpdate = false;


         HeroStarManager herostarmanager;
         bool DoingStarTransition = false;


         bool Reviving = false;
         float F_OffTimer=0;

        public HeroGuy(Player player)
        {
            Texture2D txt = AssetContainer.PeopleSheet;
            scale = 3;

            vLocation = Vector2.Zero;
            // Parked at X 100000 until the first update snaps it under the valkyrie.
            vLocation.X = 100000;
            // The portrait rectangle is chosen by the primary hero's ID and by whether its
            // evolution level is above 0. txt is passed by ref, and whatever it holds afterwards
            // is the texture given to hero below.
            this.SetUpAnimation(HeroData.GetHeroPortraitRectangle((HEROTYPE)player.herostatusinfo.PrimarySelectedHeroID, ref txt, (player.herostatusinfo.herostatuses[player.herostatusinfo.PrimarySelectedHeroID].GetEvolutionLevel() > 0)), 5, true, 0.04f, 0.04f, Game1.Rnd, false, 0);

        this.SetDrawOriginToCentre();
            // Moves the origin to the bottom centre of the frame, so vLocation marks the hero's
            // feet.
            this.DrawOrigin.Y = this.DrawRect.Height;

       hero = new Character(HeroData.GetHeroPortraitRectangle((HEROTYPE)player.herostatusinfo.PrimarySelectedHeroID, ref txt, (player.herostatusinfo.herostatuses[player.herostatusinfo.PrimarySelectedHeroID].GetEvolutionLevel() > 0)), Game1.Rnd, 3, 500, 1f, true, 4, 0.08f);

       hero.vLocation = this.vLocation;
       hero.SetTextureToUse(txt);
       
      hero.FacingRightMultiplier = -1;
        }
        public void Revive()
        {
            herostarmanager.Revive();
            Reviving = true;
            F_OffTimer = 0;
        }
        public void TurnInToStar()
        {
            herostarmanager = new HeroStarManager(this.hero);
            DoingStarTransition = true;  
        }
        public void WalkAwayToFreedom()
        {
            hero.TargetLocation.X = vLocation.X + 1000;
            AllowNormalUpdate = true; 
        }
        public void UpdateHeroGuy(float DeltaTime,ValkyrieManager valkyriemanager)
        {
            if (IsAttachedToValktrie)
            {
                vLocation = valkyriemanager.Valkyries[0].flyinglady.vLocation;
                // At scale 3 this hangs the hero 3 units left of and 54 units below the valkyrie.
                // It then nudges him up 3 on her frame 0 and down 3 on frames 2 and 3, so he moves
                // with her animation.
                vLocation.X -= (scale * 1);
                vLocation.Y += (18 * scale);

                if (valkyriemanager.Valkyries[0].flyinglady.Frame == 0)
                {
                    vLocation.Y -= (1 * scale);
                }
                else
                {
                    if (valkyriemanager.Valkyries[0].flyinglady.Frame == 2 || valkyriemanager.Valkyries[0].flyinglady.Frame == 3)
                    {
                        vLocation.Y += (1 * scale);
                    }
                }

                if (valkyriemanager.DropVikingNow)
                {
                    IsAttachedToValktrie = false;
                    this.bouncer = new BounceController(vLocation, -20, 0, 0.1f, 0.5f, 150, 500,5);
                }

            }
            else
            {
                if (bouncer.IsActive)
                {
                    this.vLocation += bouncer.UpdateBounceController_GetChangeFromLastFrame(DeltaTime);

                }

                

            }

            if (AllowNormalUpdate)
            {
                hero.UpdateCharacter(DeltaTime);
            }
            else
            {
                // Setting both the position and the target to the same point keeps the character
                // from walking while he is carried or bouncing.
                hero.vLocation = this.vLocation;
                hero.TargetLocation = this.vLocation;
            }

            if (DoingStarTransition || Reviving)
            {
                herostarmanager.UpdateHeroStarManager(hero, DeltaTime);
            }


            if (Reviving)
            {
                // The timer stops counting at 3 seconds, so the walk-off to X 1000 is set exactly
                // once, three seconds after Revive.
                if (F_OffTimer < 3.0f)
                {
                    F_OffTimer += DeltaTime;
                    if (F_OffTimer >= 3)
                    {
                        hero.TargetLocation.X = 1000;
                        AllowNormalUpdate = true;
                    }
                }
            }


        }
        public void DrawHeroGuy(SpriteBatch pointspritebatch)
        {

            hero.DrawCharacterWithInternalTexturePointer(pointspritebatch, AssetContainer.PixelFont, Vector2.Zero, true, true);

            if (DoingStarTransition || Reviving)
            {
                herostarmanager.DrawHeroStarManager(pointspritebatch);
            }


        }
    }


}

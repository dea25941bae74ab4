/*
 * Configures an existing AttackParticle in place for one PARTICLETYPE. After a reset, a switch
 * sets the particle's scale, a source rectangle on a sprite-sheet texture, a draw origin and its
 * animation. It also sets optional rotation and random movement, a lifetime with death values,
 * alpha, the texture and, for some types, an auto-kill edge. A few types pick one of several
 * rectangles at random from the shared Game1.Rnd, so each such call also advances that generator
 * for every other user of it. Any type without its own case falls to the default. Nothing is
 * returned; the caller keeps the particle.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace FendeMex.LandBattles.SpecialAttack.AttackRender
{
    /// <summary>
    /// Holds no state; its single static method acts as the table mapping each PARTICLETYPE to
    /// particle settings.
    /// </summary>
    class AttackParticleData
    {
        /// <summary>
        /// The particle must be non-null, since Reset is called on it before anything else. Every
        /// existing case sets at least scale, DrawRect, an origin, SetUpAnimation, SetLife and
        /// textureToDrawWith, so a new case should do the same.
        /// </summary>
        internal static void SetParticle(AttackParticle particle, PARTICLETYPE particletype)
        {
            // Many cases never call SetAlpha, SetAutoKillPosition, SetRotationBehaviour or
            // SetUpRandomMovement, so for those properties they keep whatever Reset leaves on the
            // particle.
            particle.Reset();

            int rand = Game1.Rnd.Next(0, 2);
            switch (particletype)
            {
                // Plays once with a Random spin direction; the default case at the end uses the
                // same rectangle, animation and spin but SetLife(4) instead of 1.
                case PARTICLETYPE.FireBall_Exp:

                    particle.scale = 3;
                    // Rectangle takes x, y, width and height in pixels on the texture assigned at
                    // the end of the case, so a rectangle only makes sense together with that
                    // texture.
                    particle.DrawRect = new Rectangle(693, 721, 24, 21);
                    // In this and every other case that uses it, the centre helper is called only
                    // after DrawRect has been assigned.
                    particle.SetDrawOriginToCentre();
                    particle.SetUpAnimation(particle.DrawRect, 5, false, 0.1f, 0.15f, Game1.Rnd, false, 0);
                    particle.SetRotationBehaviour(SpinDiection.Random, Game1.Rnd, 1, 3, true);
                    particle.SetLife(1);
                    particle.PlayOnlyOnce = true;

                    particle.textureToDrawWith = AssetContainer.UISheetThree;
                    break;
                // Gets the longest life of the fireball pieces (4) and, unlike the explosion, an
                // OffBotton kill edge.
                case PARTICLETYPE.FireBall_Loop:

                    particle.scale = 4;
                    particle.DrawRect = new Rectangle(627, 718, 21, 24);
                    particle.SetDrawOriginToCentre();
                    particle.SetUpAnimation(particle.DrawRect, 3, false, 0.1f, 0.1f, Game1.Rnd, false, 0);
                    particle.SetLife(4);
                    particle.SetDeath(0.5f, 0);
                    particle.textureToDrawWith = AssetContainer.UISheetThree;
                    particle.SetAutoKillPosition(AutoKillPosition.OffBotton);
                    break;
                // Drifts through SetUpRandomMovement at 0.6 alpha and shares the OffBotton kill
                // edge with FireBall_Loop.
                case PARTICLETYPE.FireBallLoop_SmokeTrail:
                    particle.scale = 3;
                    particle.DrawRect = new Rectangle(818, 717, 22, 25);
                    particle.SetDrawOriginToCentre();
                    particle.SetUpAnimation(particle.DrawRect, 9, false, 0.1f, 0.1f, Game1.Rnd, false, 0);
                    particle.PlayOnlyOnce = true;
                    particle.SetLife(1);
                    particle.SetDeath(0.5f, 0);
                    particle.SetAlpha(0.6f);

                    particle.textureToDrawWith = AssetContainer.UISheetThree;
                    particle.SetUpRandomMovement(310, 20, 50, 100, 0f, Game1.Rnd);
                    particle.SetAutoKillPosition(AutoKillPosition.OffBotton);
                    break;
                // Shield and Shield_Trail share the 13x19 rectangle, scale 5 and the OffTop edge.
                // The trail differs only in life (0.3 against 2), the first death value (0.2
                // against 0.5) and full alpha instead of 0.8.
                case PARTICLETYPE.Shield:
                    particle.scale = 5;
                    particle.DrawRect = new Rectangle(458, 691, 13, 19);
                    particle.SetDrawOriginToCentre();
                    particle.SetUpAnimation(particle.DrawRect, 1, false, 0.1f, 0.15f, Game1.Rnd, false, 0);
                    particle.SetLife(2);
                    particle.SetDeath(0.5f, 0);
                    particle.SetAlpha(0.8f);
                    particle.textureToDrawWith = AssetContainer.UISheetThree;
                    particle.SetAutoKillPosition(AutoKillPosition.OffTop);

                    break;
                case PARTICLETYPE.Shield_Trail:

                    particle.scale = 5;
                    particle.DrawRect = new Rectangle(458, 691, 13, 19);
                    particle.SetDrawOriginToCentre();
                    particle.SetUpAnimation(particle.DrawRect, 1, false, 0.1f, 0.15f, Game1.Rnd, false, 0);
                    particle.SetLife(0.3f);
                    particle.SetDeath(0.2f, 0);
                    particle.SetAlpha(1);
                    particle.textureToDrawWith = AssetContainer.UISheetThree;
                    particle.SetAutoKillPosition(AutoKillPosition.OffTop);

                    break;
                case PARTICLETYPE.WindsOfNjord:

                    // The only case whose scale is random: each particle draws a value from 2 to
                    // 3, so identical spawns differ in size.
                    particle.scale = MathStuff.getRandomFloat(2, 3, Game1.Rnd);
                    particle.DrawRect = new Rectangle(620, 672, 44, 44);
                    particle.SetDrawOriginToCentre();
                    particle.SetUpAnimation(particle.DrawRect, 9, false, 0.1f, 0.2f, Game1.Rnd, false, 0);
                    particle.SetLife(1.3f);
                    particle.SetDeath(0, 0.4f);
                    particle.SetBirth_CallAfterSettingScaleAndAlpha(0.3f, 0);
                    particle.SetAlpha(0.8f);
                    particle.PlayOnlyOnce = false;
                    particle.textureToDrawWith = AssetContainer.UISheetThree;
                    particle.SetAutoKillPosition(AutoKillPosition.OffRight);

                    break;
                case PARTICLETYPE.Wind_Trail:

                    particle.scale = 2;
                    // Next(0, 6) yields 0 to 5. Values 0 to 3 each have their own branch, while
                    // both 4 and 5 reach the else branch, so the 84x9 strip comes up with
                    // probability 2/6 against 1/6 for each of the other four.
                    rand = Game1.Rnd.Next(0, 6);
                    if (rand == 0)
                    {
                        particle.DrawRect = new Rectangle(758, 632, 77, 7);
                    }
                    else if(rand == 1)
                    {
                        particle.DrawRect = new Rectangle(751, 640, 84, 8);
                    }
                    else if(rand == 2)
                    {
                         particle.DrawRect = new Rectangle(763, 649, 72, 5);
                    }
                    else if(rand == 3)
                    {
                         particle.DrawRect = new Rectangle(759, 655, 76, 6);
                    }
                    else
                    {

                        particle.DrawRect = new Rectangle(760, 662, 84, 9);
                    }
                    // The origin is the centre-right point of whichever strip was chosen, not its
                    // centre.
                    particle.SetDrawOriginToPoint(DrawOriginPosition.CenterRight);
                    particle.SetUpRandomMovement(270, 33, 20  , 40, 1f, Game1.Rnd);
                    particle.SetUpAnimation(particle.DrawRect, 1, false, 0.1f, 0.2f, Game1.Rnd, false, 0);
                    particle.SetLife(0.4f);

                    particle.SetDrawOriginToPoint(DrawOriginPosition.CenterRight);
                    particle.SetUpRandomMovement(270, 45, 2, 30, 0f, Game1.Rnd);
                    particle.SetDeath(0.3f, 0);
                    particle.SetAlpha(0.4f);
                    particle.PlayOnlyOnce = false;
                    particle.textureToDrawWith = AssetContainer.UISheetThree;
                    // Wind_Trail is the only type that calls SetUpRandomStart, passing 0 and 100
                    // with the shared generator.
                    particle.SetUpRandomStart(0, 100, Game1.Rnd);
                    particle.SetAutoKillPosition(AutoKillPosition.OffRight);

                    break;
                case PARTICLETYPE.WaterWavePiece:

                    particle.scale = 3;
                    particle.DrawRect = new Rectangle(570, 725, 18, 17);
                    particle.SetDrawOriginToCentre();
                    // From this case down to DiceTrail every case passes true as the third
                    // SetUpAnimation argument. The cases above it and the default pass false.
                    particle.SetUpAnimation(particle.DrawRect, 3, true, 0.1f, 0.2f, Game1.Rnd, false, 0);
                    particle.SetLife(1.7f);
                    particle.SetDeath(0.5f, 0);

                    particle.textureToDrawWith = AssetContainer.UISheetThree;
                    particle.SetAutoKillPosition(AutoKillPosition.OffRight);

                    break;
                case PARTICLETYPE.WaterSplashResidue:

                    particle.scale = 3;
                    // Its life and first death value are both 0.3, and it shares the OffRight kill
                    // edge with the wave piece.
                    particle.DrawRect = new Rectangle(845, 659, 35, 12);
                    particle.SetDrawOriginToCentre();
                    particle.SetUpAnimation(particle.DrawRect, 5, true, 0.1f, 0.2f, Game1.Rnd, false, 0);
                    particle.SetLife(0.3f);
                    particle.SetDeath(0.3f, 0);
                    particle.textureToDrawWith = AssetContainer.UISheetThree;
                    particle.SetAutoKillPosition(AutoKillPosition.OffRight);
                    break;
                case PARTICLETYPE.Flowers:
                    particle.scale = 2;
                    particle.DrawRect = new Rectangle(339, 711, 32, 31);
                    particle.SetDrawOriginToCentre();
                    particle.SetUpAnimation(particle.DrawRect, 7, true, 0.1f, 0.1f, Game1.Rnd, false, 0);
                    particle.SetLife(3);
                    particle.SetDeath(0.5f, 0);
                    particle.textureToDrawWith = AssetContainer.UISheetThree;
                    // Flowers, VortexParticle and CrossOver_LB are the only types given the
                    // OffScreen edge rather than a single side.
                    particle.SetAutoKillPosition(AutoKillPosition.OffScreen);
                    break;
                // No SetAutoKillPosition call, so the kill edge is whatever Reset leaves. Scale is
                // assigned before SetBirth_CallAfterSettingScaleAndAlpha, the order that method's
                // name asks for.
                case PARTICLETYPE.GiantFlower:
                    particle.scale = 2;
                    particle.DrawRect = new Rectangle(963, 575, 55, 51);
                    particle.SetDrawOriginToCentre();
                    particle.SetUpAnimation(particle.DrawRect, 1, true, 0.1f, 0.1f, Game1.Rnd, false, 0);
                    particle.SetRotationBehaviour(SpinDiection.Forwards, Game1.Rnd, 1, 1, true);
                    particle.SetBirth_CallAfterSettingScaleAndAlpha(0, 1);
                    particle.SetLife(2);
                    particle.SetDeath(0, 0.5f);
                    particle.textureToDrawWith = AssetContainer.UISheetThree;
                 
                    break;

                case PARTICLETYPE.Petals:

                    particle.scale = 1;
                    particle.DrawRect = new Rectangle(920, 627, 34, 31);
                    particle.SetDrawOriginToCentre();
                    particle.SetUpAnimation(particle.DrawRect, 3, true, 0.1f, 0.2f, Game1.Rnd, false, 0);
                    particle.PlayOnlyOnce = true;
                    particle.SetLife(2);
                    particle.SetDeath(0.5f, 0);
                    particle.textureToDrawWith = AssetContainer.UISheetThree;
                    // Petals get random movement but no kill edge of their own.
                    particle.SetUpRandomMovement(0, 360, 70, 100, 1f, Game1.Rnd); 
                    break;
                case PARTICLETYPE.trident:

                    particle.scale = 3;
                    particle.DrawRect = new Rectangle(453, 674, 30, 12);
                    particle.SetDrawOriginToCentre();
                    particle.SetUpAnimation(particle.DrawRect, 4, true, 0.1f, 0.2f, Game1.Rnd, false, 0);
                    particle.SetLife(1.8f);
                    particle.SetDeath(0.7f, 0);
                    particle.textureToDrawWith = AssetContainer.UISheetThree;
                    particle.SetAutoKillPosition(AutoKillPosition.OffRight);
                    // This runs after SetDrawOriginToCentre above, so CentreLeft is the last
                    // origin assigned to the trident.
                    particle.SetDrawOriginToPoint(DrawOriginPosition.CentreLeft);
                    break;
                // Unlike the trident, the trail passes 0.12 for both float arguments of
                // SetUpAnimation, plays once, is drawn at 0.5 alpha and sets no kill edge.
                case PARTICLETYPE.tridenTrail:

                    particle.scale = 3;
                    particle.DrawRect = new Rectangle(540, 688, 19, 22);
                    particle.SetDrawOriginToCentre();
                    particle.SetUpAnimation(particle.DrawRect, 4, true, 0.12f, 0.12f, Game1.Rnd, false, 0);
                    particle.PlayOnlyOnce = true;
                    particle.SetAlpha(0.5f);
                    particle.SetLife(2);
                    particle.SetDeath(0.5f, 0);
                    particle.textureToDrawWith = AssetContainer.UISheetThree;

                    break;

                case PARTICLETYPE.SpinningAxe:

                    particle.scale = 3;
                    particle.SetAutoKillPosition(AutoKillPosition.OffRight);

                    particle.DrawRect = new Rectangle(518, 688, 21, 22);
                    // A fixed origin of (9, 10) is used instead of the centre helper.
                    // SpinningAxeTrail uses the same origin and rotation settings on an equally
                    // sized 21x22 rectangle.
                    particle.DrawOrigin = new Vector2(9, 10);
                    particle.SetUpAnimation(particle.DrawRect, 1, true, 0.1f, 0.15f, Game1.Rnd, false, 0);
                    particle.SetRotationBehaviour(SpinDiection.Forwards, Game1.Rnd, 3, 3, true);
                    particle.SetLife(2);
                    particle.SetDeath(0.5f, 0);
                   particle.textureToDrawWith = AssetContainer.UISheetThree;


                    break;
                case PARTICLETYPE.SpinningAxeTrail:

                    particle.scale = 3;

                    particle.DrawRect = new Rectangle(496, 688, 21, 22);
                    particle.DrawOrigin = new Vector2(9, 10);
                    particle.SetUpAnimation(particle.DrawRect, 1, true, 0.1f, 0.15f, Game1.Rnd, false, 0);
                    particle.SetRotationBehaviour(SpinDiection.Forwards, Game1.Rnd, 3, 3, true);
                    // Life 0.4 and death 0.1 are far shorter than the axe's 2 and 0.5, and no kill
                    // edge is set.
                    particle.SetLife(0.4f);
                    particle.SetDeath(0.1f, 0);
                
                    particle.textureToDrawWith = AssetContainer.UISheetThree;

                    break;
                // The only case drawn from vikingIslands3, so its large 146x145 rectangle is in
                // that texture's coordinates.
                case PARTICLETYPE.TheMoon:

                    particle.scale = 3;
                 

                    particle.DrawRect = new Rectangle(381, 48, 146, 145);
                    particle.SetDrawOriginToCentre();
                    particle.SetUpAnimation(particle.DrawRect, 1, true, 0.1f, 0.15f, Game1.Rnd, false, 0);
                    particle.SetLife(2);
                    // Scale is set before this call; no SetAlpha follows in this case.
                    particle.SetBirth_CallAfterSettingScaleAndAlpha(0.2f, 0);
                    particle.SetDeath(0.5f, 0f);
                    particle.textureToDrawWith = AssetContainer.vikingIslands3;
                  

                    break;
                case PARTICLETYPE.CanonStrike:

                    particle.scale = 3;


                    particle.DrawRect = new Rectangle(856, 628, 15, 30);
                    particle.SetDrawOriginToCentre();
                    particle.SetUpAnimation(particle.DrawRect, 4, true, 0.1f, 0.15f, Game1.Rnd, false, 0);
                    particle.SetLife(2);
                    particle.SetDeath(0.5f, 0f);
                    particle.textureToDrawWith = AssetContainer.UISheetThree;
                    particle.SetAutoKillPosition(AutoKillPosition.OffBotton);


                    break;

                case PARTICLETYPE.Rock_Trail:

                    particle.scale = 2;


                    particle.DrawRect = new Rectangle(836, 623, 19, 35);
                    particle.SetDrawOriginToCentre();
                    particle.SetUpAnimation(particle.DrawRect, 1, true, 0.1f, 0.15f, Game1.Rnd, false, 0);
                    // No kill edge is set; movement comes from SetUpRandomMovement below.
                    particle.SetLife(0.2f);
                    particle.SetDeath(0.4f, 0f);
                    particle.textureToDrawWith = AssetContainer.UISheetThree;
                    particle.SetUpRandomMovement(0, 20, 50, 100, 0f, Game1.Rnd);
                    break;
                case PARTICLETYPE.Spider:

                    particle.scale = 5;


                    particle.DrawRect = new Rectangle(608, 680, 11, 7);
                    particle.SetDrawOriginToCentre();
                    particle.SetUpAnimation(particle.DrawRect, 1, true, 0.1f, 0.15f, Game1.Rnd, false, 0);
                    particle.SetLife(0.5f);
                    particle.SetDeath(0.5f, 0f);
                    particle.textureToDrawWith = AssetContainer.UISheetThree;
                    // SetBirth_CallAfterSettingScaleAndAlpha comes after scale, and this case
                    // makes no SetAlpha call.
                    particle.SetBirth_CallAfterSettingScaleAndAlpha(0.2f, 0);
                    particle.SetAutoKillPosition(AutoKillPosition.OffBotton);

                    break;
                case PARTICLETYPE.Cobweb_Trail:

                    // Scale 6 is shared only with Nordicalypse_Trail, the largest fixed scale in
                    // the method. The spin is Random with arguments 0 and 0.1.
                    particle.scale = 6;


                    particle.DrawRect = new Rectangle(472, 687, 23, 23);
                    particle.SetDrawOriginToCentre();
                    particle.SetUpAnimation(particle.DrawRect, 1, true, 0.1f, 0.15f, Game1.Rnd, false, 0);
                    particle.SetRotationBehaviour(SpinDiection.Random, Game1.Rnd, 0, 0.1f, true);
                    particle.SetLife(0.2f);
                    particle.SetDeath(0.8f, 0f);
                    particle.textureToDrawWith = AssetContainer.UISheetThree;
                  

                    break;
                // VortexParticle and VortexTrail share the 85x86 rectangle and scale 1.
                case PARTICLETYPE.VortexParticle:
                   
                    particle.scale = 1;
                   

                    particle.DrawRect = new Rectangle(877, 540, 85, 86);
                    particle.SetDrawOriginToCentre();
                    particle.SetUpAnimation(particle.DrawRect, 1, true, 0.1f, 0.15f, Game1.Rnd, false, 0);
                    particle.SetRotationBehaviour(SpinDiection.Forwards, Game1.Rnd, 0.5f, 1, true);

                    particle.SetLife(0.5f);
                    particle.SetAlpha(0.8f);
                    particle.SetDeath(0.5f, 0.5f);
                    particle.textureToDrawWith = AssetContainer.UISheetThree;
                
                    particle.SetAutoKillPosition(AutoKillPosition.OffScreen);

                    break;

                // Compared with VortexParticle, the trail lives 0.1 instead of 0.5, uses 0.5 alpha
                // instead of 0.8, passes 0.2 and 0.8 rather than 0.5 and 1 to
                // SetRotationBehaviour, and sets no kill edge.
                case PARTICLETYPE.VortexTrail:

                    particle.scale = 1;


                    particle.DrawRect = new Rectangle(877, 540, 85, 86);
                    particle.SetDrawOriginToCentre();
                    particle.SetUpAnimation(particle.DrawRect, 1, true, 0.1f, 0.15f, Game1.Rnd, false, 0);
                    particle.SetRotationBehaviour(SpinDiection.Forwards, Game1.Rnd, 0.2f, 0.8f, true);

                    particle.SetLife(0.1f);
                    particle.SetAlpha(0.5f);
                    particle.SetDeath(0.5f, 0.5f);
                    particle.textureToDrawWith = AssetContainer.UISheetThree;

                    break;
                  
             
                case PARTICLETYPE.FireWave_LB:

                    particle.scale = 2;


                    particle.DrawRect = new Rectangle(827, 217, 32, 27);
                    particle.SetDrawOriginToCentre();
                    particle.SetUpAnimation(particle.DrawRect, 6, true, 0.1f, 0.1f, Game1.Rnd, false, 0);
                    // Passes 0 for both rotation numbers. Like Dragon and Nordicalypse_Trail, it
                    // draws from SpriteSheet2, so its rectangle refers to that texture.
                    particle.SetRotationBehaviour(SpinDiection.Forwards, Game1.Rnd, 0, 0f, true);
                    particle.PlayOnlyOnce = true;
                    particle.SetLife(0.5f);
                    particle.SetAlpha(0.8f);
                    particle.SetDeath(0.5f, 0.5f);
                    particle.textureToDrawWith = AssetContainer.SpriteSheet2;

                    break;
                case PARTICLETYPE.Dragon:

                    particle.scale = 3;


                    particle.DrawRect = new Rectangle(676, 662, 45, 44);
                    particle.SetDrawOriginToCentre();
                    particle.SetUpAnimation(particle.DrawRect, 4, true, 0.1f, 0.1f, Game1.Rnd, false, 0);
                    particle.SetLife(0.5f);
                    particle.SetDeath(0.5f, 0.5f);
                    particle.textureToDrawWith = AssetContainer.SpriteSheet2;


                    break;
            // The only case drawn from UISheetTwo. Its 30x29 rectangle uses a fixed origin of (15,
            // 17) rather than the centre helper.
            case PARTICLETYPE.Nordicalypse_LB:

                    particle.scale = 3;

                    particle.DrawRect = new Rectangle(215, 76, 30, 29);
                    particle.DrawOrigin = new Vector2(15, 17);
                    particle.SetUpAnimation(particle.DrawRect, 1, true, 0.1f, 0.1f, Game1.Rnd, false, 0);
                    particle.SetLife(0.5f);
                    particle.SetDeath(0.5f, 0.5f);
                    particle.textureToDrawWith = AssetContainer.UISheetTwo;

                    break;
                case PARTICLETYPE.Nordicalypse_Trail:
                    particle.scale = 6;
                    // Next(0, 2) returns 0 or 1, so each of the two 7x7 rectangles is chosen half
                    // the time; both are read from SpriteSheet2, assigned below.
                    rand = Game1.Rnd.Next(0, 2);
                    if (rand == 0)
                    {
                        particle.DrawRect = new Rectangle(24, 450, 7, 7);
                    }
                    else
                    {
                        particle.DrawRect = new Rectangle(425, 429, 7, 7);
                    }
                    particle.SetDrawOriginToCentre();
                    particle.SetUpAnimation(particle.DrawRect, 1, true, 0.1f, 0.1f, Game1.Rnd, false, 0);
                    particle.SetRotationBehaviour(SpinDiection.Random, Game1.Rnd, 0.5f, 0.7f, true);
                    particle.SetLife(0.5f);
                    particle.SetDeath(0.5f, 0.5f);
                    particle.SetAlpha(0.4f);
                    particle.textureToDrawWith = AssetContainer.SpriteSheet2;
                    break;
                case PARTICLETYPE.CrossOver_LB:
                    particle.scale = 3;
                    // Next(0, 5) returns 0 to 4 and each value has its own branch, so each of the
                    // five CreepSheet rectangles is picked one time in five.
                    rand = Game1.Rnd.Next(0, 5);
                    if (rand == 0)
                    {
                        particle.DrawRect = new Rectangle(303, 92, 14, 11);
                    }
                    else if(rand==1)
                    {
                        particle.DrawRect = new Rectangle(343, 35, 15, 16);
                    }
                    else if(rand==2)
                    {
                        particle.DrawRect = new Rectangle(359, 35, 20, 18);
                    }
                    else if(rand==3)
                    {
                        particle.DrawRect = new Rectangle(402, 68, 9, 12); 
                    }
                    else
                    {

                        particle.DrawRect = new Rectangle(326, 35, 16, 16);
                    }
                    particle.SetDrawOriginToCentre();
                    particle.SetUpAnimation(particle.DrawRect, 1, true, 0.1f, 0.1f, Game1.Rnd, false, 0);
                    particle.SetLife(1);
                    particle.SetDeath(0.5f, 0.5f);
                    particle.textureToDrawWith = AssetContainer.CreepSheet;
                    particle.SetAutoKillPosition(AutoKillPosition.OffScreen);
                    break;
                case PARTICLETYPE.DiceTrail:
                    particle.scale = 1;
                    // This is the same five-way pick as CrossOver_LB, one chance in five for each
                    // rectangle. Here the rectangles are on UISheetThree and no kill edge is set.
                    rand = Game1.Rnd.Next(0, 5);
                    if (rand == 0)
                    {
                        particle.DrawRect = new Rectangle(0, 673, 33, 29);
                    }
                    else if(rand==1)
                   {
                           particle.DrawRect = new Rectangle(0, 634, 34, 25);
                    }
                    else if(rand==2)
                   {
                        particle.DrawRect = new Rectangle(2, 599, 30, 33);
                     }
                     else if(rand==3)
                   {
                          particle.DrawRect = new Rectangle(0, 562, 34, 35);
                     }
                     else 
                   {
                             particle.DrawRect = new Rectangle(0, 528, 30, 33);
                      }
                    particle.SetDrawOriginToCentre();
                    particle.SetUpAnimation(particle.DrawRect, 1, true, 0.1f, 0.1f, Game1.Rnd, false, 0);
                    particle.SetLife(0.5f);
                    particle.SetDeath(0.5f, 0.5f);
                    particle.textureToDrawWith = AssetContainer.UISheetThree;
                    break;
                // Reached by any PARTICLETYPE not listed above, so an enum value without a case
                // still gets a full configuration instead of only the reset state.
                default:
                    particle.scale = 3;
                    particle.DrawRect = new Rectangle(693, 721, 24, 21);
                    particle.SetDrawOriginToCentre();
                    particle.SetUpAnimation(particle.DrawRect, 5, false, 0.1f, 0.15f, Game1.Rnd, false, 0);
                    particle.SetRotationBehaviour(SpinDiection.Random, Game1.Rnd, 1, 3, true);
                    particle.SetLife(4);
                    particle.PlayOnlyOnce = true;
                    particle.textureToDrawWith = AssetContainer.UISheetThree;
                    break;
            }
            PartternDataPack packTest = new PartternDataPack();
        }
    }
}

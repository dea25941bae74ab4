/*
 * Owns the two boats shown in the reveal and moves them each frame from flags sent by the reveal
 * manager. For a seat upgrade, an older boat with one deco entry fewer crossfades into the new one
 * at the same spot while a blinking build icon shows, and then both are thrown together. For a new
 * boat, the player's boat of the previous type floats in the water and can sail away while the new
 * boat is thrown in. The new boat's height comes from the ThrowBoatController, which also draws
 * the splash.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Objects;
using FendeMex.Boats;

namespace FendeMex.TownMenu.NewBoatReveal
{
    class BoatHolder
    {
        public Boat Oldboat;
        public Boat Newboat;
        bool IsSeat = false;

        Vector2 BoatLocation;
        ThrowBoatController boatbouncer;
        bool StartedBoatThrow = false;


        public float FadeAlpha = 0f;
        bool CrossFadeBoatsBeingUpdated = false;

        BuildIcon buildicon;
        bool OldBoatIsSailingAway = false;
        float OldBoatSailSpeed = 0;
        public BoatHolder(PlayerBoatData botdata, bool IsNewBoat, Player player)
        {
            Newboat = new Boat(botdata);
            // The new boat, and for a new purchase also the old one, sits at X 4150 plus its own
            // length.
            Newboat.BoatPosition = new Vector2(4150 + Newboat.FullBoatLength, 0);
            // The build icon sits half a boat length back from BoatPosition and 20 units above it.
            Vector2 boatIconLoc = Newboat.BoatPosition + new Vector2((Newboat.FullBoatLength * -0.5f), -20);

            //the newboat is actually the new/upgraded seat 


            //if its a seat upgrade, create an old boat that is the same as the new minus the last seat
            if (IsNewBoat == false)
            {
                PlayerBoatData OldBoat = new PlayerBoatData(botdata.ThisBoatType);
                OldBoat.SeatsBuilt = botdata.SeatsBuilt;

                //create a new list a copy the old boat deco in the list
                OldBoat.boatdeco = new List<BoatDeco>();
                // Copies every deco entry except the last one, so an empty or one-entry list gives
                // an empty copy.
                for (int i = 0; i < botdata.boatdeco.Count - 1; i++)
                {
                    OldBoat.boatdeco.Add(botdata.boatdeco[i]);
                }

                //take one seat away from the new one to create the old one
                if(OldBoat.SeatsBuilt>1)
                    OldBoat.SeatsBuilt--;
                

                

                Oldboat = new Boat(OldBoat);

                IsSeat = true;
                // The new boat starts invisible and is revealed by the crossfade in
                // UpdateBoatHolder.
                Newboat.SetAlphaForWholeBoat(0);

                Oldboat.BoatPosition = Newboat.BoatPosition;
            }
            else
            {
                // Index ThisBoatType - 1 takes the player's boat data for the type just below the
                // one bought.
                PlayerBoatData CurrentBoat = player.boatdatamanager.playerboatdata[(int)botdata.ThisBoatType - 1];

                IsSeat = false;

                Oldboat = new Boat(CurrentBoat);

                Oldboat.BoatPosition = Newboat.BoatPosition;
                Oldboat.BoatPosition = new Vector2(4150 + Oldboat.FullBoatLength, 0);
                // Y 40 matches the water line where ThrowBoatController stops the fall, so the old
                // boat floats while the new one waits at height 0.
                Oldboat.BoatPosition.Y = 40;
            }
            BoatLocation = Newboat.BoatPosition;

            boatbouncer = new ThrowBoatController();
            FadeAlpha = 0;
            CrossFadeBoatsBeingUpdated = false;
            buildicon = new BuildIcon(boatIconLoc);
        }

        public void SailAway()
        {
            OldBoatIsSailingAway = true;
        }

        public void UpdateBoatHolder(float DeltaTime, bool BoatManIsAtTargetLocation, bool StartFadeNow, bool ThrowBoatNow)
        {
            float XDiff;
            // Before ActivateBounce the controller returns 0, so the new boat is held at Y 0 until
            // it is thrown.
            Newboat.BoatPosition.Y = boatbouncer.UpdatehrowBoatController(DeltaTime, out XDiff);
            Newboat.BoatPosition.X += XDiff;

            

            if (IsSeat == true)
            {
                //crossfade the old boat out and the new boat in
                if (StartFadeNow)
                {
                    StartedBoatThrow = true;
                    CrossFadeBoatsBeingUpdated = true;
                    buildicon.Activate_StartTransition();
                }

                if (ThrowBoatNow == true)
                {
                    boatbouncer.ActivateBounce();
                    buildicon.Deactivate();
                }

                if (CrossFadeBoatsBeingUpdated == true)
                {
                    // At 0.6 per second the crossfade lasts about 1.67 seconds, and FadeAlpha is
                    // clamped to exactly 1 so the sequencer's equality test on it is met.
                    FadeAlpha += DeltaTime * 0.6f;

                    if (FadeAlpha > 1)
                    {
                        FadeAlpha = 1;
                        CrossFadeBoatsBeingUpdated = false;
                    }

                    Newboat.SetAlphaForWholeBoat(FadeAlpha);
                    Oldboat.SetAlphaForWholeBoat(1 - FadeAlpha);
                }

                // The old boat copies the new boat's position every frame, so the pair stays
                // aligned through the throw.
                Oldboat.BoatPosition = Newboat.BoatPosition;

                buildicon.UpdateIcon(DeltaTime);
            }
            else//new boat on  the lake
            {

                if (OldBoatIsSailingAway)
                {
                    Oldboat.BoatPosition.X += OldBoatSailSpeed * DeltaTime;
                    // Speed grows by 100 each second, so after 2 seconds the old boat moves at 200
                    // units per second.
                    OldBoatSailSpeed += DeltaTime * 100;
                }
                if (ThrowBoatNow == true)
                {
                    boatbouncer.ActivateBounce();
                }
            }

            
        }

        public void PreDrawBoatHolder(SpriteBatch pointspritebatch)
        {
            // For a new boat, this draws the whole new boat and the old boat's pre-draw. The old
            // boat's main draw follows in DrawBoatHolder, so the crew, drawn by the manager
            // between the two calls, sits between those layers.
            if (IsSeat == false)
            {
                Newboat.PreDrawBoat(pointspritebatch);
                Newboat.DrawBoat(pointspritebatch);
                Oldboat.PreDrawBoat(pointspritebatch);
            }
        }
            
        public void DrawBoatHolder(SpriteBatch pointspritebatch)
        {
            // The old boat is drawn first so the fading-in new boat and the icon draw over it.
            if (IsSeat == true)
            {
                Oldboat.PreDrawBoat(pointspritebatch);
                Oldboat.DrawBoat(pointspritebatch);

                Newboat.PreDrawBoat(pointspritebatch);
                Newboat.DrawBoat(pointspritebatch);
                buildicon.DrawIcon(pointspritebatch);
            }
            else
            {
                Oldboat.DrawBoat(pointspritebatch);
            }
            boatbouncer.DrawBoatBounce(pointspritebatch, Newboat.BoatPosition, Newboat);
        }

    }
}

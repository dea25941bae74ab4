/*
 * Shows a banner announcing a new personal best or a beaten player. The text slides in from an X
 * offset of 1024 to 0, holds for 1.5 seconds, then slides out toward -1024. Names arriving
 * mid-banner are queued and played one at a time. Reset must run before ActivateNewBest or the
 * update, since it creates the queue and the lerper that both use.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using System.Collections.Generic;
using FendeMex.GenericUI;

namespace FendeMex.Game.GameUI.Distance.HighscoreOverlay
{
    class Highscoreoverlaymanager
    {
        public bool Active;
        string CurrentFreindNameToDraw;
        LerpHandler_Float lerper;
        float Timer;
        GameObject TextHandler;
        bool LerpingOff;
        List<NamePair> NamesList;
        public Highscoreoverlaymanager()
        {
            TextHandler = new GameObject();
            TextHandler.SetAllColours(ColourData.MainGreen);
            TextHandler.vLocation = new Vector2(512, 200);
            TextHandler.scale = 7;
            TextHandler.fAlpha = .8f;
        }

        /// <summary>
        /// Also drops any queued names left from an earlier run.
        /// </summary>
        public void Reset()
        {
            NamesList = new List<NamePair>();
            lerper = new LerpHandler_Float();
        }

        public void ActivateNewBest(string NameOfBeatenPlayer,bool IsPlayer)
        {

            // A banner already showing is not interrupted; the name waits in the queue.
            if (Active)
            {
                NamesList.Add(new NamePair(NameOfBeatenPlayer, IsPlayer));
            }
            else
            {
                //Start the lerp
                lerper.SetLerp(true, 1024, 0, 3, false);
                // Timer restarts so the 1.5-second hold counts from this banner.
                Timer = 0;
                if (IsPlayer)
                    CurrentFreindNameToDraw = "NEW BEST!";
                else
                    CurrentFreindNameToDraw = NameOfBeatenPlayer + " BEATEN!";

                LerpingOff = false;
            }
            // Set in both branches, so a queued call leaves an active banner running.
            Active = true;
        }

        public void UpdateHighscoreoverlaymanager(float DeltaTime)
        {
            if (Active) {

                TextHandler.AlphaCycle(.3f, 1, .5f);
                TextHandler.UpdateColours(DeltaTime);
                lerper.UpdateLerpHandler(DeltaTime);

                // The hold counts only while the offset sits at 0, after the slide-in has
                // finished.
                if (lerper.Value == 0 && !LerpingOff)
                {
                    Timer += DeltaTime;
                    if (Timer > 1.5f)
                    {
                        LerpingOff = true;
                        lerper.SetLerp(true, 0, -1024, 4,true);

                    }
                }
                else if (LerpingOff)
                {
                    // Ends once past -1000 rather than waiting for exactly -1024.
                    if (lerper.Value < -1000)
                    {
                        // Cleared before the call below so ActivateNewBest takes the start branch
                        // instead of re-queuing the name.
                        Active = false;
                        if (NamesList.Count > 0)
                        {
                            ActivateNewBest(NamesList[0].Name, NamesList[0].IsPlayer);
                            // Removed after being read, so the queue drains in arrival order.
                            NamesList.RemoveAt(0);
                        }
                    }
                }
            }
        }

        public void DrawHighscoreoverlaymanager(SpriteBatch pointspritebatch)
        {
            if (Active)
            {
                // The lerped value shifts the text horizontally from its fixed point at 512, 200.
                TextFunctions.DrawJustifiedText(CurrentFreindNameToDraw, TextHandler.scale,TextHandler.vLocation + new Vector2(lerper.Value, 0),
                    TextHandler.GetColour(),
                    TextHandler.fAlpha, AssetContainer.PixelFont, pointspritebatch, true, true);
            }
        }
    }
    /// <summary>
    /// One queued announcement, keeping whether it was the player's own best.
    /// </summary>
    class NamePair
    {
        public string Name;
        public bool IsPlayer;
        public NamePair(string NameOfBeatenPlayer,bool _IsPlayer)
        {
            Name = NameOfBeatenPlayer;
            IsPlayer = _IsPlayer;
        }
    }
}

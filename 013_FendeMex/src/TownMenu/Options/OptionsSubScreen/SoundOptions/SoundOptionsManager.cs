/*
 * Coordinates the sound options screen: volume buttons, a language button, a speaking valkyrie
 * whose exit finishes the screen, and a language submenu. Entering the submenu slides the buttons
 * off and forces the valkyrie away, which also blocks her exit check. When the submenu reports it
 * has closed, everything slides and flies back. Update returns the valkyrie's finished flag and
 * uses StartedExit to report the frame the exit began. Volumes are saved on exit only when they
 * changed.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using SEngine;
using SEngine.Objects;
using SEngine.Input;

using FendeMex.Audio;
using FendeMex.Game.Tutorial;
using FendeMex.TownMenu.Options.OptionsSubScreen.LanguageSelect;


namespace FendeMex.TownMenu.Options.OptionsSubScreen.SoundOptions
{
    class SoundOptionsManager
    {
        bool Exiting = false;
        VolumeValkyrie volumevalkyrie;
        VolumeButtonManager volumebuttonmanager;

        LanguageButton languagebutton;
        LanguageSelectManager languageselectmanager;

        bool IsInLanguageSubMenu = false;

        float StartingSFX;
        float StartingMusic;

        public SoundOptionsManager(Player player)
        {
            // These are the volumes at construction, compared on exit to decide whether saving is
            // needed.
            StartingSFX = SoundEffectsManager.SFXVolume;
            StartingMusic = MusicManager.MusicVol;

            Exiting = false;

            volumevalkyrie = new VolumeValkyrie();

            volumebuttonmanager = new VolumeButtonManager();

            languagebutton = new LanguageButton();
            languageselectmanager = new LanguageSelectManager(player);
        }

        public bool UpdateSoundOptionsManager(TouchInput touchinput, float DeltaTime, out bool StartedExit, Player player)
        {
            bool Result = false;

            StartedExit = false;

            volumebuttonmanager.UpdateVolumeButtonManager(DeltaTime, player);

            if (languagebutton.UpdateLanguageButton(DeltaTime, player))
            {
                IsInLanguageSubMenu = true;

                volumebuttonmanager.LerpOff();
                languagebutton.LerpOff();
                volumevalkyrie.ForceValkyrieToFlyOff();

                // A fresh manager each time resets the flags' slide-in and resets the choice to
                // the player's current language.
                languageselectmanager = new LanguageSelectManager(player);
            }

            // The valkyrie sets StartedExit through ref. Her exit check is skipped while the
            // submenu is open, so it stays false there.
            Result = volumevalkyrie.UpdateVolumeValkyrie(DeltaTime, player, ref StartedExit);
            
            if (IsInLanguageSubMenu)
            {
                if (languageselectmanager.UpdateLanguageSelectManager(player, DeltaTime, player.player.touchinput.ReleaseTapArray))
                {
                    IsInLanguageSubMenu = false;
                    volumebuttonmanager.LerpIn();
                    languagebutton.LerpIn();
                    volumevalkyrie.FlyBackOnScreen();
                }

            }
            else
            {
                if (StartedExit)
                {
                    volumebuttonmanager.LerpOff();
                    languagebutton.LerpOff();

                }
                // Exiting makes this block run only once, even if StartedExit is reported again.
                // The first release tap is moved far off screen so nothing later this frame takes
                // the exit tap as a press.
                if (!Exiting & StartedExit)
                {
                    StartedExit = true;

                    touchinput.ReleaseTapArray[0] = new Vector2(-10000, -10000);

                    Exiting = true;

                    if (StartingSFX != SoundEffectsManager.SFXVolume || StartingMusic != MusicManager.MusicVol)
                    {
                        player.SaveThisPlayer(false, false);
                    }
                }
            }
            

            return Result;
        }

        public void DrawSoundOptionsManager(SpriteBatch pointspritebatch)
        {
            volumevalkyrie.DrawVolumeValkyrie(pointspritebatch);

            volumebuttonmanager.DrawVolumeButtonManager(pointspritebatch);

            languagebutton.DrawLanguageButton();

            if (IsInLanguageSubMenu)
            {
                languageselectmanager.DrawLanguageSelectManager(Vector2.Zero);
            }
            

        }

    }
}

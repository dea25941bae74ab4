/*
 * Shows two cycling volume buttons, sound effects at Y 200 and music at Y 450, each with a gold
 * label above and a bar display below. Both slide together on one vertical lerper. A tap raises
 * that volume by 0.2 and wraps it to 0 once it passes 1. The music change goes straight to
 * MediaPlayer, while the sound-effect change plays a sample sound. LerpOff and LerpIn let the
 * owning screen hide and restore the group.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Localization;
using FendeMex.Audio;


namespace FendeMex.TownMenu.Options.OptionsSubScreen.SoundOptions
{
    class VolumeButtonManager
    {
        FendeMex.GenericUI.UITextButton SFXVOL;
        FendeMex.GenericUI.UITextButton MUSIC;

        LerpHandler_Float lerper;
        Vector2 Offset;

        /// <summary>
        /// The bar displays sit 80 below each button, and the labels sit 60 above through
        /// TextLocatort.
        /// </summary>
        Vector2 OffsetForVol;

        /// <summary>
        /// Never drawn; it only carries the gold colour, scale 5 and -60 vertical offset used for
        /// the two labels.
        /// </summary>
        GameObject TextLocatort;

        float Timer;

        VolumeDisplayer[] soundlevels;

        public VolumeButtonManager()
        {
            Timer = 0;
            
            SFXVOL = new GenericUI.UITextButton(Localization.GetText(1624),1);
            SFXVOL.vLocation = new Vector2(768, 200);

            MUSIC = new GenericUI.UITextButton(Localization.GetText(1624), 1);
            MUSIC.vLocation = new Vector2(768, 450);

            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, -1024, 0, 3);

            TextLocatort = new GameObject();
            TextLocatort.SetAllColours(GenericUI.ColourData.GoldTextColour.X, GenericUI.ColourData.GoldTextColour.Y, GenericUI.ColourData.GoldTextColour.Z);
            TextLocatort.scale = 5;
            TextLocatort.vLocation = new Vector2(0, -60);
            
            soundlevels = new VolumeDisplayer[2];
            soundlevels[0] = new VolumeDisplayer();
            soundlevels[1] = new VolumeDisplayer();

            OffsetForVol = new Vector2(0, 80);
            Offset = new Vector2(0, lerper.Value);
        }

        public void LerpOff()
        {
            lerper.SetLerp(true, 0, -1024, 2);
        }

        public void LerpIn()
        {
            lerper.SetLerp(false, -1024, 0, 2);
        }

        public void UpdateVolumeButtonManager(float DeltaTime, Player player)
        {
            // Nothing moves or takes taps for the first 0.4 of accumulated time.
            if (Timer < 0.4f)
            {
                Timer += DeltaTime;
                return;
            }

            lerper.UpdateLerpHandler(DeltaTime);
            Offset = new Vector2(0, lerper.Value);

            bool SFX = false;
            bool MUS = false;

            // Both buttons are tested only when the slide is at 0, so Vector2.Zero matches where
            // they are drawn.
            if (lerper.Value == 0)
            {
                SFX = SFXVOL.IsClicked(player.player.touchinput, Vector2.Zero, 0, 0, false);
                MUS = MUSIC.IsClicked(player.player.touchinput, Vector2.Zero, 0, 0, false);
            }

            if (SFX || MUS)
            {
                // The tap is moved off screen so VolumeValkyrie, updated after this in the same
                // frame, does not read it as a tap with X between 0 and 650.
                player.player.touchinput.MultiTouchTapArray[0] = new Vector2(-10000, -100000);

                // If both buttons report a click in one frame, only music changes.
                if (MUS)
                {

                    MusicManager.MusicVol += 0.2f;
                    // For example, at 1.0 a tap gives 1.2, which is over 1, so the volume wraps to
                    // 0 and the display shows no bars.
                    if (MusicManager.MusicVol > 1)
                    {
                        MusicManager.MusicVol = 0;
                    }

                    Microsoft.Xna.Framework.Media.MediaPlayer.Volume = MusicManager.MusicVol;
                }
                else
                {
                    SoundEffectsManager.SFXVolume += 0.2f;
                    if (SoundEffectsManager.SFXVolume > 1)
                    {
                        SoundEffectsManager.SFXVolume = 0;
                    }

                    SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.Menu_Splash);
                }
            }
        }

        public void DrawVolumeButtonManager(SpriteBatch pointspritebatch)
        {

            TextFunctions.DrawJustifiedText(Localization.GetText(1625), TextLocatort.scale, SFXVOL.vLocation + Offset + TextLocatort.vLocation, TextLocatort.GetColour(), TextLocatort.fAlpha,
                AssetContainer.PixelFont, pointspritebatch, false);
            SFXVOL.DrawButton(pointspritebatch, Offset);
            soundlevels[0].DrawVolumeDisplayer(pointspritebatch, SoundEffectsManager.SFXVolume, SFXVOL.vLocation + Offset + OffsetForVol);

            TextFunctions.DrawJustifiedText(Localization.GetText(1626), TextLocatort.scale, MUSIC.vLocation + Offset + TextLocatort.vLocation, TextLocatort.GetColour(), TextLocatort.fAlpha,
                AssetContainer.PixelFont, pointspritebatch, false);
            MUSIC.DrawButton(pointspritebatch, Offset);
            soundlevels[1].DrawVolumeDisplayer(pointspritebatch, MusicManager.MusicVol, MUSIC.vLocation + Offset + OffsetForVol);
        }


    }
}

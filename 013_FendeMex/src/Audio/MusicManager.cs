/*
 * Plays background music through MonoGame's MediaPlayer, choosing a content asset for each
 * SongTitle, and stays silent while the Android device reports other music playing. playsong loads
 * a Song but does not start it; it arms a frame countdown that UpdateMusic, called every frame,
 * runs down before calling MediaPlayer.Play. UpdateMusic also drives the linear volume fade armed
 * by BeginFadeOut, and when the volume reaches zero it stops playback, restores MusicVol and can
 * start a queued song. ResumedApplication re-checks the device on resume and, when outside music
 * has stopped, sets a flag so the next UpdateMusic restarts the remembered song.
 */
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework;
using Android.Media;
using Android.App;
namespace FendeMex.Audio
{
	internal static class MusicManager
	{
		/// <summary>
		/// Compared in playsong to skip reloading a title that is already current; the fade end
		/// sets it to None so the next request always reloads.
		/// </summary>
		internal static SongTitle CurrentlyPlayingSong;
		static SongTitle SongToPlayNextAfterFade;
		static  Song song;
		/// <summary>
		/// This value and the next hold the last two random battle picks, with -1 meaning none yet;
		/// the battle branch of playsong rejects both when it picks again.
		/// </summary>
		internal static  int LastRandomBattleSong=-1;
		static  int SecondLastRandomBattleSOng=-1;
		internal static  int LastMenuTrack=-1;
		/// <summary>
		/// Volume chosen in options; UpdateMusic writes it back to MediaPlayer when a fade ends.
		/// </summary>
		internal static float MusicVol = 1.0f;
		static bool FadeOut = false;
		internal static bool CustomSoundtrack = false;
		static float fadetime;
		/// <summary>
		/// MediaPlayer volume captured when a fade starts; the per-frame step is scaled by it so
		/// the fade lasts fadetime seconds whatever the starting level.
		/// </summary>
		static float OriginalVolume;
		internal static bool PlayingCaptureGameMusic;
		static int SpecialEventSongCounter;
		/// <summary>
		/// Set by ResumedApplication when outside music has stopped; UpdateMusic consumes it by
		/// restarting CurrentlyPlayingSong.
		/// </summary>
		static bool PlaySongUponResuming;

		public static void ResumedApplication()
		{
			// Cleared first so a request left over from an earlier resume cannot fire.
			PlaySongUponResuming=false;
			// CustomSoundtrack holds the result of the previous check, so the branches tell
			// outside music that has just started apart from outside music that has just ended.
			if(!CustomSoundtrack)
				{
				CustomSoundtrack=CheckForCustomSoundTrack();
				if (CustomSoundtrack) {
					// the device's own music player keeps our music suspended, so stop it
					MediaPlayer.Stop ();
					MediaPlayer.IsRepeating = false;
				} else {
				}
				}
			else
			{
				CustomSoundtrack=CheckForCustomSoundTrack();
				if (CustomSoundtrack) {
					
				} else {
					// Custom just finished playing and returning to game
					PlaySongUponResuming=true;

				}
			}
		}


		public static void playsong(SongTitle SongToPlay, ref ContentManager MusicMngr, bool restart, bool Looping = true)
		{
			bool songadded = true;
			bool setnewsong = false;
			// The non-short-circuit | evaluates both sides, and restart forces a reload of the
			// same title. The title is recorded even while outside music plays, so it can be
			// resumed later.
			if (CurrentlyPlayingSong != SongToPlay | restart) {
				MediaPlayer.Stop ();
				setnewsong = true;
				CurrentlyPlayingSong = SongToPlay;
			}
			// While outside music is active nothing is loaded or played; only the title recorded
			// above is kept.
			if (IsCustomSoundtrackPlaying) {
			} else {
				if (setnewsong) {

					float fadeinTime = 1.0f;
					MediaPlayer.Stop ();
					MediaPlayer.IsRepeating = Looping;
					if (SongToPlay == SongTitle.IntroTrack) {
						song = MusicMngr.Load<Song>("Music/Intro");
					}

					if (SongToPlay == SongTitle.RandomGameTrack02) {
					song = MusicMngr.Load<Song>("Music/AnIntroductionToTheSlayer");
					}
				else if (SongToPlay == SongTitle.BeachBattle) {
						song = MusicMngr.Load<Song>("Music/Intromenulessdrama");
					}
				else if (SongToPlay == SongTitle.Vallhalla) {
						song = MusicMngr.Load<Song>("Music/Spa");
					}
				else if (SongToPlay ==   SongTitle.IntroStory) {
						song = MusicMngr.Load<Song>("Music/IntroStory");
					} 
				else if (SongToPlay ==   SongTitle.Chest) {
						song = MusicMngr.Load<Song>("Music/Chest");
					} 
				else if (SongToPlay ==   SongTitle.Spooky) {
						song = MusicMngr.Load<Song>("Music/T1_POC2");
					} 
				else if (SongToPlay ==   SongTitle.Boss) {
						song = MusicMngr.Load<Song>("Music/Boss");
					} 
				else if (SongToPlay ==   SongTitle.Event) {
						song = MusicMngr.Load<Song>("Music/EventTheme");
					} 
				else if (SongToPlay ==   SongTitle.Forge) {
						song = MusicMngr.Load<Song>("Music/Forge");
					} 
				else if (SongToPlay ==   SongTitle.GameOver) {
						song = MusicMngr.Load<Song>("Music/GameOver");
					}
				else if (SongToPlay ==   SongTitle.Ascend) {
						song = MusicMngr.Load<Song>("Music/Ascend");
					} 
				else if (SongToPlay ==   SongTitle.GameOverWin) {
						song = MusicMngr.Load<Song>("Music/GameOverWin");
					} 
					else if (SongToPlay == SongTitle.RandomMenu) 
					{

					if (GameFlags.IsValentines) {
						song = MusicMngr.Load<Song>("Music/TheThemeFromRomance");
					} else if (GameFlags.IsCNY || GameFlags.IsCNYTwo){
						song = MusicMngr.Load<Song>("Music/CNY");
					}else
						{
							if (!AssetContainer.IsChristmas && !GameFlags.IsSongkran) {
								song = MusicMngr.Load<Song> ("Music/NewMenu");
							}
							else
						{
							// Alternates between 1 and 0 on successive calls: 0 becomes 1, then 2
							// resets to 0. During Songkran the first call therefore loads
							// SongKranTrackZero and the next loads SongKranTrackOne.
							SpecialEventSongCounter++;

							if(SpecialEventSongCounter>1)
							{
								SpecialEventSongCounter=0;
							}
								if(GameFlags.IsSongkran)
							{
								switch(SpecialEventSongCounter)
								{
								case(0):
									song = MusicMngr.Load<Song> ("Music/SongKranTrackOne");
									break;
								case(1):
									song = MusicMngr.Load<Song> ("Music/SongKranTrackZero");
									break;
								default:
						
									song = MusicMngr.Load<Song> ("Music/SongKranTrackOne");
									break;
								}
							}
							else
							{


								if(AssetContainer.IsChristmas)// Christmasevent
								{
									// Forced to 1 so the Christmas track plays on every call; the
									// next increment makes it 2, which resets it to 0 before it is
									// forced again.
									SpecialEventSongCounter=1;
								}


							switch(SpecialEventSongCounter)
							{
							case(0):

								song = MusicMngr.Load<Song> ("Music/NewMenu");
								break;
							case(1):
									song = MusicMngr.Load<Song>("Music/IntromenulessdramaXmas");
									break;
							default:
								song = MusicMngr.Load<Song> ("Music/NewMenu");
								break;
							}
							}
						}
					}
					}
				else if (SongToPlay == SongTitle.RandomBattleMusic) 
					{
						bool chosenewsOng=false;
						// Rnd.Next(0,4) yields 0 to 3, and at most two of those are excluded, so
						// the loop always finds a value. Shifting the old last pick into
						// second-last keeps the two most recent picks out of the next draw.
						while(!chosenewsOng)
						{
							int randomized=Game1.Rnd.Next(0,4);
							if(randomized==LastRandomBattleSong||randomized==SecondLastRandomBattleSOng)
							{
								
							}
							else
							{
								chosenewsOng=true;
								SecondLastRandomBattleSOng=LastRandomBattleSong;
								LastRandomBattleSong=randomized;
							
								if(randomized==0)
								{
					
								song = MusicMngr.Load<Song>("Music/T3_Track3");
								}
								else if(randomized==1)
								{
		
								song = MusicMngr.Load<Song>("Music/T2_POK");
								}
								else if(randomized==2)
								{
				
								song = MusicMngr.Load<Song>("Music/T3_Track3");
								}
								else
								{
				
								song = MusicMngr.Load<Song>("Music/10_Battle2");
								}
							}

						}
					}

					// Playback is deferred. With a delay of 5, UpdateMusic tests 5, 4, 3, 2, 1 and
					// 0 against zero, so Play runs on its sixth call. When music is disabled the
					// song is loaded but never started.
					if (song != null) {
	
						if(!FlagSettings.MusicDisabled)
						{
						MediaPlayer.Stop ();
						
						MediaPlayer.IsRepeating=Looping;
						isWaitingToPlayNextSongForAndroidBugOnly=true;
						playFrameDelayForAndroidBugOnly=5;

						}

					}
			}
		}
		}



		static int playFrameDelayForAndroidBugOnly;

		public static void BeginFadeOut(float FadeOutTime,SongTitle nextsongtoplay)
		{
			// Ignored while outside music is playing, so no fade or queued song is set up then.
			if (!CustomSoundtrack) {
				FadeOut = true;
				fadetime = FadeOutTime;
				OriginalVolume = MediaPlayer.Volume;
				SongToPlayNextAfterFade=nextsongtoplay;
			}
		}
		/// <summary>
		/// The value is always stored, but it is applied only when no fade is running, because the
		/// fade writes the volume every frame and restores MusicVol when it ends.
		/// </summary>
		internal static void SetVolumeForOptions(float MusicVol)
		{
			MusicManager.MusicVol = MusicVol;
			if (!CustomSoundtrack) {
				if (FadeOut) {
				} else {
					MediaPlayer.Volume = MusicVol;

				}
				}
		}

		internal static bool IsCustomSoundtrackPlaying
		{
			get;
			private set;
		}

		/// <summary>
		/// The result comes from Android's AudioManager.IsMusicActive and is also stored in
		/// IsCustomSoundtrackPlaying; each check clears resumedInterruptedCustomMusic.
		/// </summary>
		public static bool CheckForCustomSoundTrack()
		{
			//Check if there is background custom music playing
			resumedInterruptedCustomMusic=false;
			IsCustomSoundtrackPlaying=false;

			AudioManager audioManager = (AudioManager) Application.Context.GetSystemService(Android.Content.Context.AudioService);
			if (audioManager.IsMusicActive)
			{
				IsCustomSoundtrackPlaying=true;
			}

			return IsCustomSoundtrackPlaying;
		}
		static bool isWaitingToPlayNextSongForAndroidBugOnly=false;
		internal static bool resumedInterruptedCustomMusic=false;// for android user only (playing custom music and back to our game pausing/interrupting our music causing no music on android)


		static int checkCounter;
		/// <summary>
		/// Must be called once per frame. Its three steps run in order: the resume restart, which
		/// may arm a deferred play, then the deferred play, then the fade.
		/// </summary>
		public static void UpdateMusic(float DeltaTime, ref ContentManager MusicMngr)
		{
			if(PlaySongUponResuming)
			{
				// Waits until a title has been recorded; restart true forces the song to reload.
				if(CurrentlyPlayingSong!=SongTitle.None)
				{
					playsong(CurrentlyPlayingSong,ref Game1.MusicMngr, true, true);//resume the game music
					PlaySongUponResuming=false;
				}
			}
			if(isWaitingToPlayNextSongForAndroidBugOnly)
			{
				if(playFrameDelayForAndroidBugOnly--<=0)
				{
					isWaitingToPlayNextSongForAndroidBugOnly=false;
					MediaPlayer.Play(song); //ANDROID BUG : sometimes music doesnt play if we start it in sam e frame as stopping the music - besides at this stage -since needs to wait, it doesnt matter that much if start a frame later.
				}
			}
			if (!CustomSoundtrack) {
				if (FadeOut == true) {
					float MinusVol = 0;
					// A fade time of zero removes a full unit of volume, so the music goes silent
					// on the first frame.
					if (fadetime == 0) {
						MinusVol = 1;
					} else {
						// For example, OriginalVolume 0.8, fadetime 2 and DeltaTime 0.016 give
						// 0.0064 per frame, so the volume reaches zero after 125 frames, about 2
						// seconds.
						MinusVol = OriginalVolume * DeltaTime *(1/fadetime);
					}

					float newVol = MediaPlayer.Volume;
					newVol -= MinusVol;
					newVol = MathHelper.Max(newVol, 0);
					MediaPlayer.Volume = newVol;

					// The clamp above guarantees an exact zero, so this branch runs once per fade.
					if (newVol == 0) {
						FadeOut = false;	
						CurrentlyPlayingSong=SongTitle.None;//force resetting music here
						MediaPlayer.Stop ();
						MediaPlayer.Volume=MusicVol;
						// Passing None as the next song only silences the music.
						if(SongToPlayNextAfterFade!=SongTitle.None)
						{
							playsong(SongToPlayNextAfterFade, ref MusicMngr,true);
						}
					}
				}
			}
		}
	}
}

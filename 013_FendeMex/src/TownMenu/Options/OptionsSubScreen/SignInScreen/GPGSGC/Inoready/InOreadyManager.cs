/*
 * Drives the friend-sync screen, where a character with a speech box explains the sync while Back
 * and Sync buttons slide in. On Sync, the player's platform friends are fetched and added to the
 * player's friends list. InOreadyManager steps through a small state enum: it waits for a button
 * press, polls GoogleFriends each frame until the asynchronous load ends, then reports the outcome
 * through InOreadyValkyrie's text. UpdateInOreadyManager returns true on the frame Back is taken,
 * so the caller can start leaving.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Newtonsoft.Json;
using PixelCharacter.Speech;
using FendeMex.Game.Tutorial;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.SignInScreen.GPGSGC.Inoready
{
	//this about getting the friends
	class InOreadyManager
    {
		



		OreadyButtons oreadybuttons;
		InOreadyValkyrie valkyrie;
		bool Exiting;

		/// <summary>
		/// Current step of the sync; the update handles only the WaitingForPlayerInput and
		/// WaitingToGatherFriends steps.
		/// </summary>
		GetFriendsFromGCState waitingstate;
		float WaitForFriendsTimer;
		public InOreadyManager()
        {
			valkyrie = new InOreadyValkyrie();
			oreadybuttons = new OreadyButtons();
			Exiting = false;
			waitingstate = GetFriendsFromGCState.WaitingForPlayerInput;

		}

		public bool UpdateInOreadyManager(float DeltaTime, Player player)
        {
			bool ret = false;

			valkyrie.UpdateValkyrieWithTextBox(DeltaTime);

			if (waitingstate == GetFriendsFromGCState.WaitingForPlayerInput)
            {
				bool Synch;
				bool Back;
				oreadybuttons.UpdateOreadyButtons(DeltaTime, player.player.touchinput, out Synch, out Back);

				// Exiting makes Back a one-shot: the character flies off and both buttons slide
				// away, and any later press of either button is ignored.
				if (Back && !Exiting)
				{
					valkyrie.Exit();
					Exiting = true;
					ret = true;
					oreadybuttons.LerpOff(true);
				}
				if (Synch && !Exiting)
                {
					// The state moves on only when signed in, so a cached or pending list is still
					// gathered. The result only picks the message.
					bool result = GoogleFriends.StartSynchingFriends(player);
					// Example: while signed in with a list already cached, the start call returns
					// false and the error text shows, yet the state still advances and the cached
					// list is processed next.
					if (SpringCenterManager.Instance().IsSignedIn())
						waitingstate = GetFriendsFromGCState.WaitingToGatherFriends;
					valkyrie.StartSynching(result);
                }
				
			}

			// This is not an else-if, so a Sync press moves straight into polling on the same
			// frame.
			if (waitingstate == GetFriendsFromGCState.WaitingToGatherFriends)
            {
				WaitForFriendsTimer += DeltaTime;
				bool Stillprocessing = GoogleFriends.UpdateGoogleFriends(player);
                if (!Stillprocessing)
                {
                    if (GoogleFriends.GCfriends != null)
                    {
						// An empty list shows the no-friends text and leaves the state unchanged.
						if (GoogleFriends.GCfriends.Length == 0)
                        {
							valkyrie.StartGettingFriendsWithSelvanexServer(false, true, true, false);
						} else
                        {

							
							
							// Counts how many entries the friends list accepted; entries it
							// declines are skipped without being counted.
							int InstancesOfFriendsAdded = 0;
                            for(int n = 0;n < GoogleFriends.GCfriends.Length;n++)
                            {
								bool FriendWasAddedToList = player.friendslist.TryToAddFriendFromFromSpringCenter(GoogleFriends.GCfriends[n]);
								if (FriendWasAddedToList)
                                {
									InstancesOfFriendsAdded++;
                                }
							}

							bool IfthereIsNewFriends = InstancesOfFriendsAdded > 0;

							if (GoogleFriends.GCfriends.Length != 0)
							{
								waitingstate = GetFriendsFromGCState.WaitingToRegisterFreindsWIthSelvanex;
								// Example: three friends returned and none accepted gives
								// NoNewFriends true, and because that flag is tested before
								// ArrayWasLongerThanZero, the already-on-your-list text shows
								// instead of the new-friends text.
								valkyrie.StartGettingFriendsWithSelvanexServer(true, !IfthereIsNewFriends, false, false);
							}
							else
							{
								valkyrie.StartGettingFriendsWithSelvanexServer(false, !IfthereIsNewFriends, false, false);
							}
							
						
						}
                    } else
                    {
						// A null result after the load ends selects the empty-list text.
						valkyrie.StartGettingFriendsWithSelvanexServer(false, false, false, true);
					}
                    

                }
			}

			return ret;

        }

		public void DrawInOreadyManager(SpriteBatch pointspritebatch, Vector2 LateralOffset)
        {
			valkyrie.DrawValkyrieWithTextBox(pointspritebatch, LateralOffset);
			oreadybuttons.DrawOreadyButtons(pointspritebatch);
        }


	}

	/// <summary>
	/// Owns the speaking character and maps each sync outcome to one line of text, with the service
	/// name joined into it.
	/// </summary>
	class InOreadyValkyrie
    {

		ValkyrieWithTextBox valkyriewithtest;
		string Service;
		public InOreadyValkyrie()
        {
			Service = " GOOGLE PLAY ";
			valkyriewithtest = new ValkyrieWithTextBox("WOULD YOU LIKE TO SYNC ALL OF YOUR FRIENDS FROM " + Service + ".~~YOUR FRIENDS WILL BE ADDED TO YOUR EXISTING SELVANEX CONNECTIONS LIST", new Vector2(-100, 900), new Vector2(100, 450), SpeechDirection.RIGHT, new Vector2(100, 10), true);

        }

		public void StartSynching(bool StartedSynchOK_NoError)
        {
			if (StartedSynchOK_NoError)
				{
				valkyriewithtest.SetNewText("WAITING TO GET FRIENDS FROM " + Service, SpeechDirection.RIGHT);
			} else
            {
				valkyriewithtest.SetNewText("THERE HAS BEEN AN ERROR, MAYBE YOU ARENT SIGNED IN TO " + Service + "?", SpeechDirection.RIGHT);
            }


		}

		/// <summary>
		/// Flags are tested in a fixed order: no friends, then no new friends, then a non-empty
		/// list, then a null list. The first true flag picks the text and later ones are ignored.
		/// </summary>
		public void StartGettingFriendsWithSelvanexServer(bool ArrayWasLongerThanZero, bool NoNewFriends, bool HadZeroFriendsInFriendsList, bool ListWasNull)
        {
			if (HadZeroFriendsInFriendsList)
            {
				valkyriewithtest.SetNewText("YOU HAVE NO FRIENDS INSIDE YOUR " + Service + " ACCOUNT! DON'T BE DISHEARTENED! I FIND MY REAL LIFE FREINDS ARE A LOT MORE VALUABLE THAN MY DIGITAL ONES ANYWAY!", SpeechDirection.RIGHT);
            } else if (NoNewFriends)
            {
				valkyriewithtest.SetNewText("EVERYONE ON " + Service + " IS ALREADY ON YOUR FRIENDS LIST!", SpeechDirection.RIGHT);
			} else if (ArrayWasLongerThanZero)
			{
				valkyriewithtest.SetNewText("NEW FRIENDS FOUND, GETTING INFO FROM SELVANEX SERVERS!", SpeechDirection.RIGHT);
			} else if (ListWasNull)
            {
				valkyriewithtest.SetNewText("YOUR FRIENDS LIST APPEARED TO BE EMPTY, LIKE MY HEART", SpeechDirection.RIGHT);
			}

		}

        public void Exit()
        {
			valkyriewithtest.FlyOff();
        }


		public void UpdateValkyrieWithTextBox(float DeltaTime)
        {
			valkyriewithtest.UpdateValkyrieWithTextBox(DeltaTime);
        }

		public void DrawValkyrieWithTextBox(SpriteBatch pointspritebatch, Vector2 Offset)
        {
			valkyriewithtest.DrawValkyrieWithTextBox(pointspritebatch, Offset);
        }
    }

	/// <summary>
	/// Holds the Back and Sync buttons, each with its own lerp whose value is a vertical offset
	/// used for both drawing and hit testing, so the buttons respond where they appear while
	/// sliding.
	/// </summary>
	class OreadyButtons
    {
		GenericUI.UITextButton Bckbtn;
		SEngine.LerpHandler_Float BK_lerper;

		SEngine.LerpHandler_Float Synch_lerper;
		GenericUI.UITextButton SynchBtn;

		public OreadyButtons()
        {
			Bckbtn = GenericUI.ButtonGetter.GetBackButton();
			BK_lerper = new SEngine.LerpHandler_Float();
			Synch_lerper = new SEngine.LerpHandler_Float();
			// Both lerps get the same settings, so the two buttons slide together.
			Synch_lerper.SetLerp(true, 300, 0.0f, 3);
			BK_lerper.SetLerp(true, 300, 0.0f, 3);

			SynchBtn = new GenericUI.UITextButton("SYNC FRIENDS", 1);
			SynchBtn.vLocation = new Vector2(824, 675);

			BlockSynch = false;
			BlockBack = false;
		}

		bool BlockSynch;
		bool BlockBack;
		public void UpdateOreadyButtons(float DeltaTime, SEngine.Input.TouchInput touchinput, out bool Synch, out bool Back)
        {
			BK_lerper.UpdateLerpHandler(DeltaTime);
			Synch_lerper.UpdateLerpHandler(DeltaTime);
			Back = Bckbtn.IsClicked(touchinput, new Vector2(0, BK_lerper.Value));
			Synch = SynchBtn.IsClicked(touchinput, new Vector2(0, Synch_lerper.Value));
	}

		public void LerpOff(bool LerpOff)
        {
            if (LerpOff)
            {
				// Reverses the slide by swapping the 0 and 300 values, for both buttons at once.
				Synch_lerper.SetLerp(false, 0, 300, 3);
				BK_lerper.SetLerp(false, 0, 300, 3);
			}
        }

		public void DrawOreadyButtons(SpriteBatch pointspritebatch)
        {
			Bckbtn.DrawButton(pointspritebatch, new Vector2(0, BK_lerper.Value), 1.0f);
			SynchBtn.DrawButton(pointspritebatch, new Vector2(0, Synch_lerper.Value), 1.0f);
        }
    }
}

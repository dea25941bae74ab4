using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.SignInScreen.Keyboard
{
    /// <summary>
    /// Numeric entry box: a translating on-screen keypad plus a text display, sliding together by
    /// one lerp. CurrentString holds only digits and never grows past MaxCharacters.
    /// </summary>
    class KeyLayoutHolder
    {

        //its a translating keyboard
        KeyboardManager keyboardlayoutmanager;

        //the lerper
        SEngine.LerpHandler_Float lerper;

		//WELL i throw it all together with an unassuming piiece of shit like this to make a text entry box thing
		public string CurrentString;
		TextDisplayForKeyBoard textfisplayforkeys;
		Vector2 Position;
		int MaxCharacters;
		public bool StringIsAtMaximum;
		float CursorTimer;

		public KeyLayoutHolder(int _MaxCharacters)
        {
            // Keys are drawn and hit-tested at Offset + (0, lerper.Value) + Position, so the whole
            // pad moves as one block.
            keyboardlayoutmanager = new Keyboard.KeyboardManager();
            lerper = new SEngine.LerpHandler_Float();
            Position = new Vector2(0, 500);

			textfisplayforkeys = new TextDisplayForKeyBoard(AssetContainer.TextScaleSix, _MaxCharacters);
			MaxCharacters = _MaxCharacters;

			CurrentString = "";
			StringIsAtMaximum = false;

		}

		//some lovely looking glue code if i do say so
        public bool UpdateKeyLayoutHolder(Player player, Vector2 Offset, float DeltaTime)
        {
			bool ret = false;

			//force this first as its at least 1 frame out and we need its output
			lerper.UpdateLerpHandler(DeltaTime);

			// Keys only take taps once the slide has settled (lerp at 0) and the screen is not
			// moving sideways. The last argument tells the pad the string is already full.
			int index = keyboardlayoutmanager.UpdateKeyboardManager(player, Offset + new Vector2(0, lerper.Value) + Position, DeltaTime, lerper.Value == 0 && Offset.X ==0, CurrentString.Length >= MaxCharacters);

			if (index > -1)
            {

				//we stomped on the input to stop a click being caught in two menus that go off stage
				ret = true;
				// Clearing the touch here keeps the same tap from also firing a button on a screen
				// that is sliding off.
				player.player.touchinput.EmptyTouchInput(false);

				// Each key press restarts the blink cycle, so the cursor stays hidden for 0.4 s
				// after typing.
				CursorTimer = 0.6f;
                //hax
                if (index < 10)
                {
					//only if the string isnt at max length
					if (CurrentString.Length < MaxCharacters)
					{
						CurrentString += index.ToString();
					}

				} else
                {
                    string newstr = "";
                    // Copies all but the last character. On an empty string the loop runs zero
                    // times, so deleting stays a no-op.
                    for(int i = 0; i < CurrentString.Length-1;i++)
                    {
                        newstr += CurrentString[i];
                    }
                    CurrentString = newstr;
                }

				//done for neatness more than anything
				StringIsAtMaximum = CurrentString.Length == MaxCharacters;
            }

			//its a cursorintheend thing
			CursorTimer-=DeltaTime;
			// The timer wraps to 0.6 s. With the 0.2 s threshold in the draw, the cursor shows for
			// the last third of each cycle.
			if (CursorTimer<0)
            {
				CursorTimer = 0.6f;
            }

			//tell the biggern that we ate a button
			return ret;
        }

        public void DrawKeyLayoutHolder(SpriteBatch pointspritebatch, Vector2 Offset)
        {
			//no underscore version
            keyboardlayoutmanager.DrawKeyboardManager(pointspritebatch, Offset + new Vector2(0, lerper.Value) + Position);

			//add the blink
			string drawstr = CurrentString;
			// No cursor once the string is full, so the box never draws more than MaxCharacters
			// glyphs.
			if (CursorTimer<=0.2f && !(CurrentString.Length >=MaxCharacters))
            {
				drawstr += "_";
            }
			textfisplayforkeys.DrawTextDisplayForKeyBoard(pointspritebatch, drawstr, Offset + new Vector2(0, lerper.Value) + Position);
        }

    }

	/// <summary>
	/// Black text over a white-pixel frame, centred on a 1024-wide layout. It is sized once in the
	/// constructor for MaxCharacters.
	/// </summary>
	class TextDisplayForKeyBoard : SEngine.GameObject
    {
		SEngine.GameObject FrameThing;
		Vector2 vScale;

		public TextDisplayForKeyBoard(float TextScale, int MaxCharacters):base()
        {
			FrameThing = new SEngine.GameObject();
			FrameThing.DrawRect = Game1.WHitePixelRect;
			FrameThing.SetDrawOriginToCentre();
			FrameThing.vLocation.X = 1024 * 0.5f;
			FrameThing.vLocation.Y += 4.5f * TextScale;

			//assume worst case scenario is all Ws
			string testthing = "";
			// The box is sized to MaxCharacters copies of "W". Any shorter input of the same
			// length then fits inside it.
			for (int i = 0; i < MaxCharacters; i++)
            {
				testthing += "W";
            }

			//transform it
			vScale = SEngine.SpringFontUtil.MeasureString(testthing, AssetContainer.RevisedPixelFont) * TextScale;
			// The text is centred on the unpadded width. The 5 added after this widens the frame
			// only, so the text sits at its left inside edge.
			vLocation = new Vector2(1024 * 0.5f - vScale.X * 0.5f, 0);

			//we need more room to over flow or its gonna look dumb
			vScale.X += 5;
			vScale.Y += 5;

			scale = TextScale;

			SetAllColours(0.0f, 0.0f, 0.0f);
		}

		public void UpdateTextDisplayForKeyBoard()
        {
			//back when we had auto types
        }

		public void DrawTextDisplayForKeyBoard(SpriteBatch pointspritebatch, string CurrentString,Vector2 Offset)
        {
			// The display sits 150 above the pad's own origin.
			Offset.Y -= 150;

			//the box
			FrameThing.Draw(pointspritebatch, AssetContainer.SpriteSheet, Offset, vScale);

			//text
			if (!string.IsNullOrEmpty(CurrentString))
            {
				SEngine.TextFunctions.DrawTextWithDropShadow(CurrentString, scale, Offset + vLocation, GetColour(), fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch, false, false);
			}

		}


	}

}

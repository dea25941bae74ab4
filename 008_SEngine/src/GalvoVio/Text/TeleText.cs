using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Graphics;
using System.Text;
using SEngine;
using SEngine.Text;
using SEngine.Player;



/// <summary>
/// These classes are used for dialogue boxes.  They can be animated so that the text is revealed one letter at a time in a teletext style!  
/// 
/// Read more about how they work in the separate Dialogue Documentation Word Document.
/// 

/// The main classes contained within TeleText.cs are TeleText and TeletextLineMaker.
/// </summary>
/// 

namespace GalvoVio.Text {

    public class TeleText {

		public StringBuilder builder;
		public StringBuilder builderNoCursor;
        public string TargetString;

        float NextLetterTimer;// the number of seconds until the next letter is revealed.  Set to a bit bigger than TimeBetweenLetters
        float TimeBetweenLetters;
        public float HoldTime;//how long the full text like, with flashing cursor at end, is held before disappearing.  - also used as a flag
        public bool IsComplete;
        public bool ShowCursorAtEnd; //if true, it'll display a flashing cursor at the end

        int LetterCounter;
        public bool LineComplete_ExcludimgHoldTime; //this gets set to true when the last letter is revealed, but still in the flashing cursor hold time phase

        float CursorTimer;
        internal static bool DisplayingCursorNow;

        //this gets tripped when a new letter is added
        public static bool JustAddedLetter;


		public TeleText(string StringYouPlanToWrite, float TextRate, float HoldTimeAtEnd, bool DrawCursor) {

            // Both builders start as runs of spaces that are at least as long as the target.
            // Letters are written by index, so the indexer never runs past the end. A target
            // longer than the start string grows the padding two spaces at a time.
            string HoldString = "                                                                                                      ";

            while (HoldString.Length < StringYouPlanToWrite.Length) {
                HoldString += "  ";
            }
            builder = new StringBuilder(HoldString);
			builderNoCursor = new StringBuilder(HoldString);

			TargetString = StringYouPlanToWrite;
            LetterCounter = 0;
            TimeBetweenLetters = TextRate;
            HoldTime = HoldTimeAtEnd;
            IsComplete = false;
            LineComplete_ExcludimgHoldTime = false;
            ShowCursorAtEnd = DrawCursor;
        }


        public void SetLineComplete() {


			// This finishes the reveal at once and marks the line complete without spending its
			// hold time. builder is left as it was, so getFirstString can return a partly revealed
			// first line after this call.
			while (LetterCounter < TargetString.Length) {

                if (TargetString[LetterCounter] != '^') {
                    builderNoCursor[LetterCounter] = TargetString[LetterCounter];
                }
                LetterCounter++;
            }

            IsComplete = true;
        }

        public bool UpdateTeleText(float DeltaTime) {

            bool SetLetterCompleteThisUpdate = false;
            JustAddedLetter = false;

            NextLetterTimer += DeltaTime;

            bool letterlimiter = false;
			// Each pass reveals one letter and spends TimeBetweenLetters, so a long frame reveals
			// several letters at once. At a rate of 0.02 with 0.05 seconds banked, two letters
			// come out and 0.01 carries over to the next update.
			while (NextLetterTimer > TimeBetweenLetters && letterlimiter == false && (!IsComplete)) {

                if (LetterCounter < TargetString.Length) {
                    NextLetterTimer -= TimeBetweenLetters;
					// builder gets every character including '^', while builderNoCursor skips '^'
					// and keeps the padding space in that slot. The drawing code always uses
					// builderNoCursor.
					builder[LetterCounter] = TargetString[LetterCounter];

                    if (TargetString[LetterCounter] != '^') {
                        builderNoCursor[LetterCounter] = TargetString[LetterCounter];
                    }

					if (TargetString[LetterCounter] != ' ')
						JustAddedLetter = true;

					LetterCounter++;
                } else {

                    // Once every letter is out, the same timer keeps running and now measures the
                    // hold at the end of the line. The loop exits through letterlimiter, so one
                    // update either finishes the line or waits; it never spins.
                    LineComplete_ExcludimgHoldTime = true;

                    if (!IsComplete) {
                        // A HoldTime of -1 keeps the line on its hold phase for good: it is marked
                        // complete only by SetLineComplete, never by time. Any other value ends
                        // the line once the leftover timer passes it.
                        if (NextLetterTimer > HoldTime && HoldTime != -1) {
                            letterlimiter = true;
                            NextLetterTimer = 0;
                            IsComplete = true;
                            SetLetterCompleteThisUpdate = true;
                        } else {
                            letterlimiter = true;
                        }
                    }
                }
            }
            return SetLetterCompleteThisUpdate;
        }

        public void UpdateFlashingCursor(float DeltaTime) {
            CursorTimer -= DeltaTime;
            if (CursorTimer < 0) {
                CursorTimer = 0.2f;
                // The cursor flag is static, so every TeleText shares one blink phase, toggling
                // every 0.2 seconds. UpdateLineMaker only ticks it through line 0.
                DisplayingCursorNow = !DisplayingCursorNow;
            }
        }
    }



	//Controls how the lines of dialogue are displayed in Teletext format.  
	//Can draw one at a time as if being animated onto the screen, or can be paginated (using TeletextMicroScroller), or just straight drawn out
	public class TeletextLineMaker: GameObject {


		static float TextRate = 0.02f;
		static float PauseTimeAtEndOfLastLine = 0.01f;


		public int VerticalJustifier = 0;
		public bool DrawWithDropShadow;

		public bool DrawShadow;

		float LineSpace; //the line height, passed in by the font this linelmaker is using to be drawn with
        public List<TeleText> teletext;
        int ActiveLine;

        public bool ParagraphComplete; //set to true by UpdateLineMaker() when all lines have been revealed

        float LineHeightModifier;
        public TeletextMicroScroller microScroller;

		public bool UpperCase = true;

		public List<Vector3> ColoursByString; //colour of lines, if there a variety of colours in this Linemaker

		public TeletextLineMaker(List<string> strings, SpriteFont GameFont, bool DrawCursorAtEnd, bool _DrawWithDropShadow = true,float _LineHeightModifier = 1f, float Scale = 4f) {
            SetUpTeletextLineMaker(strings, DrawCursorAtEnd, _DrawWithDropShadow, _LineHeightModifier, Scale, GameFont);
        }

		public void OverwriteLineSpace(float NewLineSpace) {

			LineSpace = NewLineSpace;
			LineSpace *= Sengine.ScreenRatioUpwardsMultiplier.Y;
		}

		public void AddLines(List<string> newlines, Vector3 OverrideColour) {

			if (ColoursByString == null) {
				ColoursByString = new List<Vector3>();
			}

			// Lines that already exist get -1 in the colour list, which the draw code reads as
			// "use GetColour()". This keeps the colour indices in step with the teletext indices
			// before the new lines are added.
			while(ColoursByString.Count < teletext.Count) {
				ColoursByString.Add(new Vector3(-1, -1, -1));
			}

			AddLines(newlines);

			// Every line added by this call takes OverrideColour. A lineMaker whose colours were
			// never set still gets -1 entries for its older lines.
			while (ColoursByString.Count < teletext.Count) {
				ColoursByString.Add(OverrideColour);
			}

		}

		public void AddLines(List<string> newlines) {

			for (int j = 0; j < newlines.Count; j++) {
				// New lines copy the hold time and cursor flag of line 0, so teletext must already
				// hold at least one line. An empty list throws here.
				teletext.Add(new TeleText(newlines[j], TextRate, teletext[0].HoldTime, teletext[0].ShowCursorAtEnd));
			}

			if(microScroller != null)
				microScroller.AddLines(newlines.Count);

			ParagraphComplete = false;
		}

		public float GetLineSpace() { return LineSpace; }

		public TeletextLineMaker(List<string> strings, SpringFont springFont, bool DrawCursorAtEnd, bool _DrawWithDropShadow = true, float _LineHeightModifier = 1f,float Scale = 4f) {
            SetUpTeletextLineMaker(strings, DrawCursorAtEnd, _DrawWithDropShadow, _LineHeightModifier, Scale, null, springFont);
        }

		public void SetTeletypeSpeed(float _SpeedMult) { SpeedMult = _SpeedMult; }

		float SpeedMult = 1f;

        private void SetUpTeletextLineMaker(List<string> strings, bool DrawCursorAtEnd, bool _DrawWithDropShadow = true,float _LineHeightModifier = 1f, float Scale = 4f, SpriteFont GameFont = null, SpringFont springFont = null) {

            LineHeightModifier = _LineHeightModifier;

            teletext = new List<TeleText>();


            ParagraphComplete = false;

            // Every line is given the shortest end pause. Only the last line may show the end
            // cursor, and it only does so when DrawCursorAtEnd is set.
            for (int i = 0; i < strings.Count; i++) {
                teletext.Add(new TeleText(strings[i], TextRate, PauseTimeAtEndOfLastLine, false));
                if(i == strings.Count - 1) {
                    teletext[i].ShowCursorAtEnd = DrawCursorAtEnd;
                }
            }
            ActiveLine = 0;

            scale = Scale;
            if(GameFont != null)
            LineSpace = GameFont.MeasureString("X").Y;
            else if(springFont != null)
                LineSpace = SpringFontUtil.MeasureString("X",springFont).Y;


            // In portrait the line height is converted through the orientation helper. In
            // landscape it is scaled only when the flag is set. LineHeightModifier is applied last
            // in both cases.
            if (!Orientation.IsLandscape) {
                LineSpace = SEngine.Rendering.OrientationMath.GetFloatToMatchLowerRotation(LineSpace, true);
            } else {
                if (Flags.UseTextRatioMultiplier)
                    LineSpace *= Sengine.ScreenRatioUpwardsMultiplier.Y;
            }

            LineSpace *= LineHeightModifier;
        }


		/// <summary>
		/// This returns true only if the paragraph was already complete before the call. A call
		/// that completes the text returns false, so one press finishes the text and a second press
		/// moves on. Without a microScroller every line is filled at once, and ParagraphComplete is
		/// set here.
		/// </summary>
		public bool TryToAutoCompleteThisPage() {

			if (ParagraphComplete) {
				return true;
			}
			AutoCompleteLineMaker();
			return false;
        }




		/// <summary>
		/// Completes the paragraph at once: through the microScroller where there is one, else by
		/// filling every line and setting ParagraphComplete.
		/// </summary>
		public void AutoCompleteLineMaker() {

            int NumberOfLines = teletext.Count;
			if (microScroller != null) {
				if (!ParagraphComplete) {
					microScroller.TryToAutoCompleteThisPage(teletext, ref ActiveLine, ref ParagraphComplete);
				}
			} else {
				for (int i = 0; i < teletext.Count; i++) {
					teletext[i].SetLineComplete();
					ActiveLine = teletext.Count - 1;
				}
				ParagraphComplete = true;
			}
        }



        public void UpdateLineMaker(float DeltaTime) {
            int NumberOfLines = teletext.Count;

			if (microScroller != null) {
				// The scroller may lower NumberOfLines and move ActiveLine, so only the lines it
				// allows get updated this frame.
				microScroller.UpdateTeletextMicroScroller(DeltaTime, ref NumberOfLines, teletext, ref ActiveLine, ref ParagraphComplete);

			}

			// Only the active line advances. When it finishes, ActiveLine moves on, and the
			// paragraph counts as complete once it passes the last line.
			for (int i = 0; i < NumberOfLines; i++) {
				if(i == 0) {
                    teletext[0].UpdateFlashingCursor(DeltaTime);
                }
				if (i == ActiveLine) {


					// SpeedMult scales only the letter timing. The cursor blink ignores it.
					bool LineCompleteThisFrame = teletext[i].UpdateTeleText(DeltaTime * SpeedMult);
					if (LineCompleteThisFrame) {
						ActiveLine += 1;
						if (ActiveLine >= teletext.Count) {
							ParagraphComplete = true;
						}
					}
				}
			}
        }

        public string getFirstString() {
            string returnstring = " ";
            if (teletext.Count > 0)     
                returnstring = Convert.ToString(teletext[0].builder);

            return returnstring;
        }

		public float calculateLineHeight(int TotalNumberOfLines = 1) {

            if (Orientation.IsLandscape) {
                return LineSpace * scale * ExtraMultiplier * TotalNumberOfLines;
			} else {
				// In portrait the height is also scaled by the aspect terms, to match the per-line
				// spacing used when drawing.
				return LineSpace * scale * ExtraMultiplier * TotalNumberOfLines * Sengine.LesserAspectRatio * Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;
			}
        }


        
        //when animating adding new lines into an existing dialogue box, it's important to know how much further the box will need to expand for this new text
        public float GetSubSCrollerOffset() {
            
            // This needs a microScroller to have been set through SetLineLimit_BeforeScroll;
            // otherwise microScroller is null here.
            return  microScroller.GetOffset(LineSpace * 1f * ExtraMultiplier* scale).Y;
        }

        //Does this microscroller still need to be completed so that the player can see the rest of the dialogue?
        public bool HasIncompleteSubScroller() {
            if (microScroller != null) {
                if (microScroller.IsOnFinalLine()) {
                    return false;
                } else {
                    return true;
                }
            }

            return false;
        }


        
        public void SetLineLimit_BeforeScroll(int LinesPerPage, bool AutoScroll = false, float _HoldBeforeAutoScroll = -1) {
            microScroller = new TeletextMicroScroller(LinesPerPage, teletext.Count, AutoScroll, _HoldBeforeAutoScroll);
        }

        public void IncreaseLineMax(int AddThisMany) {
            microScroller.IncreaseLinesPerPage(AddThisMany);
        }

        public int GetNumberOfLines() { return teletext.Count; }

        
		//calculate total height before teletext is done.  Calculates the full amount of space required for this linemaker from the get-go
        public float calculatTotalHeight() {
            if (microScroller != null) {
                // With paging, the height is capped at one page of lines, so the box is sized once
                // for its final size rather than growing as letters appear.
                return calculateLineHeight(Math.Min(teletext.Count, microScroller.LinesPerPage));
            } else {
                return calculateLineHeight(teletext.Count);
            }
        }




        /// <summary>
		/// Sometimes you want to fudge things
		/// I'm using it now to display the tutorial over a window of transparent blackness. I don't want the transparent background to be drawn at the same height as the tutorial text, so I applied an ExtraMultiplier
        /// </summary>
		public static float ExtraMultiplier = 1f;
		/// <summary>
		/// ExtraMultiplier is static, so setting it changes line height for every lineMaker, not
		/// just this one.
		/// </summary>
		public static void SetAdditionalMultiplierForLineHelght(float ExtraMultiplierValue) {
            ExtraMultiplier = ExtraMultiplierValue;
        }


		Vector2 SubOffset = Vector2.Zero;
		public float LocalLineHeightMult = 1f;

		public void DrawLineMaker(Vector2 TopLeft, SpriteFont GameFont, SpriteBatch pointspritebatch, Vector2 Offset, bool CenterJustify = false) {
			DrawLineMaker(TopLeft, pointspritebatch, Offset, CenterJustify, GameFont, null);
		}
		public void DrawLineMaker(Vector2 TopLeft, SpringFont SpringFontDictionary, SpriteBatch pointspritebatch, Vector2 Offset, bool CenterJustify = false) {
			DrawLineMaker(TopLeft, pointspritebatch, Offset, CenterJustify, null, SpringFontDictionary);
		}


		void DrawLineMaker(Vector2 TopLeft, SpriteBatch pointspritebatch, Vector2 Offset, bool CenterJustify = false,SpriteFont GameFont = null, SpringFont SpringFontDictionary = null) {
			



			float RatioBasedMultOnXOnly = 1f;

            if (!Orientation.IsLandscape) {
                RatioBasedMultOnXOnly = Sengine.LesserAspectRatio * Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;
            }

            int numberoflines = teletext.Count;

            int FirstLine = 0;

			float alpha2 = 1f;
			for (int i = FirstLine; i < numberoflines; i++) {

				// Lines after ActiveLine have no letters yet, so they are skipped. Line i is
				// placed at i line-heights below TopLeft, plus the scroller offset for paging.
				if (i <= ActiveLine) {
					if (microScroller != null) {
						alpha2 = microScroller.GetThisLineAlpha(i);
						SubOffset = microScroller.GetOffset(LineSpace * RatioBasedMultOnXOnly * ExtraMultiplier * scale);
					}

					if (CenterJustify) {

						if (GameFont != null) {
							TextFunctions.DrawJustifiedText(Convert.ToString(teletext[i].builderNoCursor), scale, SubOffset + Offset + new Vector2(TopLeft.X, TopLeft.Y + (LineSpace * (i-FirstLine)) * RatioBasedMultOnXOnly * ExtraMultiplier * LocalLineHeightMult * scale), GetColour(), fAlpha * alpha2, GameFont, pointspritebatch, DrawWithDropShadow, false, teletext[i].TargetString, DrawShadow);
						} else if (SpringFontDictionary != null) {
							if (ColoursByString != null) {

								// A negative red channel means no per-line colour was given, so
								// the shared colour is used. The colour list must have an entry
								// for every drawn line.
								if (ColoursByString[i].X < 0) {
									TextFunctions.DrawJustifiedText(Convert.ToString(teletext[i].builderNoCursor), scale, SubOffset + Offset + new Vector2(TopLeft.X, TopLeft.Y + (LineSpace * (i-FirstLine)) * RatioBasedMultOnXOnly * ExtraMultiplier * LocalLineHeightMult * scale), GetColour(), fAlpha * alpha2, SpringFontDictionary, pointspritebatch, DrawWithDropShadow, UpperCase, teletext[i].TargetString, DrawShadow);
								} else {
									TextFunctions.DrawJustifiedText(Convert.ToString(teletext[i].builderNoCursor), scale, SubOffset + Offset + new Vector2(TopLeft.X, TopLeft.Y + (LineSpace * (i-FirstLine)) * RatioBasedMultOnXOnly * ExtraMultiplier * LocalLineHeightMult * scale), new Color(ColoursByString[i]), fAlpha * alpha2, SpringFontDictionary, pointspritebatch, DrawWithDropShadow, UpperCase, teletext[i].TargetString, DrawShadow);
								}



							} else {
								TextFunctions.DrawJustifiedText(Convert.ToString(teletext[i].builderNoCursor), scale, SubOffset + Offset + new Vector2(TopLeft.X, TopLeft.Y + (LineSpace * (i-FirstLine)) * RatioBasedMultOnXOnly * ExtraMultiplier * LocalLineHeightMult * scale), GetColour(), fAlpha * alpha2, SpringFontDictionary, pointspritebatch, DrawWithDropShadow, UpperCase, teletext[i].TargetString, DrawShadow);
							}

						}
					} else {

						if (GameFont != null) {
							TextFunctions.DrawTextWithDropShadow(Convert.ToString(teletext[i].builderNoCursor), scale, SubOffset + Offset + new Vector2(TopLeft.X, TopLeft.Y + (LineSpace * (i-FirstLine)) * RatioBasedMultOnXOnly * ExtraMultiplier * LocalLineHeightMult * scale), GetColour(), fAlpha * alpha2, GameFont, pointspritebatch, DrawWithDropShadow, false, UpperCase, 1, VerticalJustifier);
						} else if (SpringFontDictionary != null) {
							if (ColoursByString != null) {
								if(ColoursByString[i].X < 0) {
									TextFunctions.DrawTextWithDropShadow(Convert.ToString(teletext[i].builderNoCursor), scale, SubOffset + Offset + new Vector2(TopLeft.X, TopLeft.Y + (LineSpace * (i-FirstLine)) * RatioBasedMultOnXOnly * ExtraMultiplier * LocalLineHeightMult * scale), GetColour(), fAlpha * alpha2, SpringFontDictionary, pointspritebatch, DrawWithDropShadow, false, UpperCase, 1, VerticalJustifier);
								} else {
									TextFunctions.DrawTextWithDropShadow(Convert.ToString(teletext[i].builderNoCursor), scale, SubOffset + Offset + new Vector2(TopLeft.X, TopLeft.Y + (LineSpace * (i-FirstLine)) * RatioBasedMultOnXOnly * ExtraMultiplier * LocalLineHeightMult * scale), new Color(ColoursByString[i]), fAlpha * alpha2, SpringFontDictionary, pointspritebatch, DrawWithDropShadow, false, UpperCase, 1, VerticalJustifier);
								}

							} else {
								TextFunctions.DrawTextWithDropShadow(Convert.ToString(teletext[i].builderNoCursor), scale, SubOffset + Offset + new Vector2(TopLeft.X, TopLeft.Y + (LineSpace * (i-FirstLine)) * RatioBasedMultOnXOnly * ExtraMultiplier * LocalLineHeightMult * scale), GetColour(), fAlpha * alpha2, SpringFontDictionary, pointspritebatch, DrawWithDropShadow, false, UpperCase, 1, VerticalJustifier);
							}

						}
					}
				}
			}
		}
	}


	//The game's usual dialogue box format.  A paragraph class is created, and also seperately a frame.
    //It knows how to do vertical animations.  It's easy to set it up to draw at the bottom of the screen by accounting for the height of the Paragraph 
	public class TextBox {


		//to avoid shennanigans when tapping through the tutorial very fast, this ensures the screen isn't going to just rush forwards
		public static bool SetUpTutorialReady;

		public ParagraphTeletext paragraph;
        public bool ActiveForUpdate; //not for drawing - for telling the game to start loading in the text.  Always becomes true when new text box is created

        public float VerticalScale;//between 1 and 0
        bool Deactivating;
		public static float tapDelay = 0.3f;
		float timer;
		public TextBox() {
            Deactivating = false;
        }

        public void ResetTutorial() {
            VerticalScale = 0;
        }

        public void SetUpTextBox(string StringToDraw, SpriteFont GameFont, Vector2 Position, string stringLength, float tscale, float ForceWidthToThisValue = -1, bool FlashingCursorAtEnd = false, float FrameScale = 2, float LineHeightModifier = 1, bool SetToUppere = true) {
            SetUpTextBox(StringToDraw, Position, stringLength, tscale, ForceWidthToThisValue, FlashingCursorAtEnd, FrameScale, LineHeightModifier, GameFont, null, SetToUppere);
        }

        public void SetUpTextBox(string StringToDraw, SpringFont springFont, Vector2 Position, string stringLength, float tscale, float ForceWidthToThisValue = -1, bool FlashingCursorAtEnd = false, float FrameScale = 2, float LineHeightModifier = 1, bool SetToUppere = true) {
            SetUpTextBox(StringToDraw, Position, stringLength, tscale, ForceWidthToThisValue, FlashingCursorAtEnd, FrameScale, LineHeightModifier, null, springFont, SetToUppere);
        }

		string debugString;
        void SetUpTextBox(string StringToDraw, Vector2 Position, string stringLength, float tscale, float ForceWidthToThisValue = -1, bool FlashingCursorAtEnd = false, float FrameScale = 2, float LineHeightModifier = 1, SpriteFont GameFont = null, SpringFont springFont = null, bool SetToUppere = true) {
            timer = 0;
            VerticalScale = 0;
            ActiveForUpdate = true;

			if(SetToUppere)
				StringToDraw = StringToDraw.ToUpper();
			

            paragraph = new ParagraphTeletext(true);

			debugString = StringToDraw;
			if (GameFont != null) {
				paragraph.SetUpParagraph(Position, 0, GameFont, tscale, StringToDraw, stringLength, true, FlashingCursorAtEnd, FrameScale, LineHeightModifier, false, -1f);
			} else {
				paragraph.SetUpParagraph(Position, 0, springFont, tscale, StringToDraw, stringLength, true, FlashingCursorAtEnd, FrameScale, LineHeightModifier, false, -1f);
			}
			paragraph.linemaker.scale = tscale;

			if (!SetToUppere)
				paragraph.linemaker.UpperCase = false;

		}


        public void SetToDrawFromBottomSpeechTag() {
            // This moves the text up by the frame height plus the tag height, so the box rests
            // above its anchor point.
            paragraph.linemaker.vLocation.Y -= (paragraph.textframe.WidthAndHeight.Y + paragraph.textframe.SpechBubbleExtraHeightForTag);
        }

        //Complete the line before moving onto the next one
        public bool TryToCompleteParagraph() {

            // The first call only completes the text and returns false. A later call returns true,
            // once the caller can move on.
            if (paragraph.ParagraphIsComplete) {
                return true;
            } else {
                // Forcing the box fully open makes UpdateTextBox go straight to the paragraph
                // update instead of replaying the grow animation.
                VerticalScale = 1;
                paragraph.AutoCompleteParagraph();
                return false;
            }
        }

        public void AutoCompleteParagraph() {
            VerticalScale = 1;
            paragraph.AutoCompleteParagraph();
        }



        public void UpdateTextBox(float DeltaTime) {

            if (ActiveForUpdate) {
				// Each frame does one thing: shrink, grow, or advance the text. Text only advances
				// once the box is fully open and not closing. At a rate of 8 per second, opening
				// takes about 0.125 seconds.
				if (Deactivating && VerticalScale > 0) {
					VerticalScale -= DeltaTime * 8f;
					VerticalScale = Math.Max(0, VerticalScale);
					// Values below 0.01 snap to zero so the box stops drawing.
					if (VerticalScale < 0.01f) {
						VerticalScale = 0;
					}
				} else if (VerticalScale < 1 && !Deactivating) {
					VerticalScale += DeltaTime * 8f;
					VerticalScale = Math.Min(1, VerticalScale);
				} else {
					paragraph.UpdateParagraphTeleText(DeltaTime);
				}
			}
			timer += DeltaTime;
		}


        public void CheckForTapToSkipText(Vector2[] MultiTouchTapArray, bool clearInputs, PlayerInputState playerinputstate) {

            if(paragraph != null && !paragraph.ParagraphIsComplete) {

				// A tap is ignored until tapDelay has passed since the box was set up or since the
				// last skip, so fast tapping cannot skip two steps at once.
				if (timer < tapDelay)
					return;


                if(playerinputstate.BackbuttonPressed) {
					// A delta of 100 seconds finishes any open or close animation in one step. It
					// is also enough to reveal many letters in the same frame, and it is scaled
					// further by SpeedMult.
					UpdateTextBox(100);
					timer = 0;
					return;
				}

                for(int i = 0; i < MultiTouchTapArray.Length; i++) {
                    // Only taps with both coordinates positive count. Consumed taps are moved to
                    // -1000,-1000 so later handlers ignore them.
                    if(MultiTouchTapArray[i].X > 0 && MultiTouchTapArray[i].Y > 0) {
                        UpdateTextBox(100);
						timer = 0;
                        if(clearInputs) {
                            MultiTouchTapArray[i] = new Vector2(-1000, -1000);
                        }
                    }
                }
            }
        }



		public void DeactivateBox() {
			Deactivating = true;
		}

		public float GetTextBoxWidth() {
			if (paragraph.textframe != null)
				return paragraph.textframe.WidthAndHeight.X;
			else
				return 0;
		}

		public void DrawTutorialBox(SpriteFont GameFont, SpriteBatch pointspritebatch, Texture2D HUDSheet) {
			DrawTutorialBox(GameFont,pointspritebatch,HUDSheet,Vector2.Zero);
		}
		public void DrawTutorialBox(SpriteFont GameFont, SpriteBatch pointspritebatch, Texture2D HUDSheet, Vector2 Offset) {
			DrawTutorialBox(GameFont, pointspritebatch, HUDSheet, Offset,false);
		}
		public void DrawTutorialBox(SpriteFont GameFont, SpriteBatch pointspritebatch, Texture2D HUDSheet, Vector2 Offset, bool DrawFromCentre) {
			DrawTutorialBox(pointspritebatch,HUDSheet,Offset,DrawFromCentre,GameFont, null);
		}



		public void DrawTutorialBox(SpringFont springFont, SpriteBatch pointspritebatch, Texture2D HUDSheet) {
			DrawTutorialBox(springFont, pointspritebatch, HUDSheet, Vector2.Zero);
		}
		public void DrawTutorialBox(SpringFont springFont, SpriteBatch pointspritebatch, Texture2D HUDSheet, Vector2 Offset) {
			DrawTutorialBox(springFont, pointspritebatch, HUDSheet, Offset, false);
		}
		public void DrawTutorialBox(SpringFont springFont, SpriteBatch pointspritebatch, Texture2D HUDSheet, Vector2 Offset, bool DrawFromCentre) {
			DrawTutorialBox(pointspritebatch, HUDSheet, Offset, DrawFromCentre,null, springFont);
		}


		void DrawTutorialBox(SpriteBatch pointspritebatch, Texture2D HUDSheet, Vector2 Offset, bool DrawFromCentre = false, SpriteFont GameFont = null, SpringFont springFont = null ) {

            if (VerticalScale > 0) {
				if (DrawFromCentre) {
					// Centring moves the box left by half its frame width. This needs
					// paragraph.textframe to be set.
					Offset.X -= paragraph.textframe.WidthAndHeight.X * 0.5f;
				}

				if (GameFont != null) {
					paragraph.DrawParagraphTeletext(GameFont, pointspritebatch, HUDSheet, VerticalScale, Offset, !Deactivating, false);
				} else if (springFont != null) {
					paragraph.DrawParagraphTeletext(springFont, pointspritebatch, HUDSheet, VerticalScale, Offset, !Deactivating, false);
				}
            }
        }
    }
}

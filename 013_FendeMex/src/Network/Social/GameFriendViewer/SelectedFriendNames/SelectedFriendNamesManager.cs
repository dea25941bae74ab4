/*
 * Runs the bottom panel of the friend picker: a dark under-frame, a caption for the selection and
 * the back and go buttons. One float lerper holds how far the panel rises from the screen bottom;
 * Update turns it into CurrentInputMaskHeight and Draw places frame and caption from it.
 * NewPlayerSelectedOrUnselected raises the panel to 200 on the first selection, drops it when none
 * remain, and has SelectedPlayersNameList rebuild the caption. A back or go press starts the exit,
 * lowering the panel to 0 and freezing selection changes.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using Localization = SEngine.Localization;
using SEngine.Text;

namespace FendeMex.Network.Social.GameFriendViewer.SelectedFriendNames
{
    class SelectedFriendNamesManager
    {
        /// <summary>
        /// Static, so one value is shared; it starts at the reference screen height and becomes
        /// screen height minus the rise after each Update.
        /// </summary>
        internal static float CurrentInputMaskHeight;
        LerpHandler_Float lerper;
        SelectedPlayersNameList namelist;
        UnderFrame unederframe;
        ButtonsForFriendPicker buttons;

        /// <summary>
        /// Rise used when nothing is selected; set to 100.
        /// </summary>
        float BaseOffsetWithButtons;
        bool Exiting;
        FRIENDSLISTVIEWERTYPE mode;

        /// <summary>
        /// Display name of the nemesis already chosen when the view was set up; empty if none.
        /// </summary>
        string NemesisSelectedAtStartOfScreen;
        public SelectedFriendNamesManager(FRIENDSLISTVIEWERTYPE thismode)
        {
            Exiting = false;
            mode = thismode;
            namelist = new SelectedPlayersNameList(thismode);
            CurrentInputMaskHeight = Sengine.ReferenceScreenRes.Y;
            lerper = new LerpHandler_Float();
            unederframe = new UnderFrame();
            buttons = new ButtonsForFriendPicker(thismode);
            BaseOffsetWithButtons = 100;
            lerper.SetLerp(true, 0, BaseOffsetWithButtons, 3f);
            
        }

        public void SetUpNemesisView (Player player, int ButtonIndex)
        {
            bool HasFindFreind = false;
            NemesisSelectedAtStartOfScreen = "";
            // Only button index 0 looks up the current nemesis; other indexes leave the caption
            // unbuilt.
            if (ButtonIndex == 0)
            {
                if (player.playerpvpinfo.HasSelectedANemesis)
                { NemesisSelectedAtStartOfScreen = player.playerpvpinfo.SelectedNemesisDisplayName; HasFindFreind = true; }
            }

            if (HasFindFreind)
            {
                if (!string.IsNullOrEmpty(NemesisSelectedAtStartOfScreen))
                {
                    namelist.Select(false, NemesisSelectedAtStartOfScreen, true);
                }
            }
           
        }

        public void NewPlayerSelectedOrUnselected(bool WasSelection, string PlayerDisplayName, int CurrentlySelectedPlayers)
        {
            if (!Exiting)
            {
                // A TargetValue other than 200 marks the first selection: the panel rises to 200
                // and the go button slides in; later selections just rebuild the caption.
                if (WasSelection && lerper.TargetValue != 200)
                {
                    lerper.SetLerp(false, 0, 200, 3f);
                    buttons.ActivateGoButton();
                    namelist.Select(WasSelection, PlayerDisplayName);
                    if (mode == FRIENDSLISTVIEWERTYPE.SelectNemesis)
                    { buttons.SetGoButtonType(Localization.Localization.GetText(1262)); }
                }
                else if (WasSelection)
                {
                    namelist.Select(WasSelection, PlayerDisplayName); // already up and running;
                }
                else if (CurrentlySelectedPlayers == 0 && !WasSelection)
                {
                    // Unselections while others remain selected change nothing; at zero the panel
                    // returns to 100 and the go button slides out.
                    lerper.SetLerp(false, 0, BaseOffsetWithButtons, 3f); //full up 
                    buttons.ActivateGoButton(false);
                    if (mode == FRIENDSLISTVIEWERTYPE.SelectNemesis)
                    {
                          // A nemesis chosen on entry is offered again: caption 1259 with its
                          // name, go label 1261 and a panel rise of 150.
                          if (!string.IsNullOrEmpty(NemesisSelectedAtStartOfScreen))
                          {
                              namelist.Select(WasSelection, NemesisSelectedAtStartOfScreen, false);
                              buttons.SetGoButtonType(Localization.Localization.GetText(1261));
                              buttons.ActivateGoButton();
                              lerper.SetLerp(false, 0, 150, 3f); 
                          }
                          else
                          {
                              // Without one, the initial-setup caption 1255 is shown.
                              namelist.Select(WasSelection, NemesisSelectedAtStartOfScreen, true);
                          }
                    }
                    else
                    {
                        namelist.Select(WasSelection, PlayerDisplayName, false);  
                    }
                }
            }
        }

        public void UpdateSelectedFriendNamesManager(float DeltaTime, Player player, out bool GoBack, out bool GoForwards)
        {
            lerper.UpdateLerpHandler(DeltaTime);
            // For example, a rise of 200 puts the mask top 200 units above the reference screen
            // bottom.
            CurrentInputMaskHeight = Sengine.ReferenceScreenRes.Y - lerper.Value;
            GoBack = false; GoForwards = false;
            buttons.UpdateButtonsForFriendPicker(DeltaTime, player, out GoBack, out GoForwards);
             
            if (GoBack | GoForwards)
            {
                if (!Exiting)
                {
                    // Set once, so repeat presses do not restart the lowering.
                    Exiting = true; lerper.SetLerp(false, 0, 0, 3f);
                }
            }
        }


        public void DrawSelectedFriendNamesManager(SpriteBatch pointspritebatch)
        {
            // The frame takes the negated rise, so it sits as far above the bottom as the caption.
            unederframe.DrawUnderFrame(pointspritebatch, -lerper.Value);
            namelist.DrawSelectedPlayersNameList(pointspritebatch, new Vector2(0, Sengine.ReferenceScreenRes.Y - lerper.Value));
            buttons.DrawButtonsForFriendPicker(pointspritebatch, Vector2.Zero);
        }
    }

    /// <summary>
    /// Builds one caption string for the current mode and selection and draws it relative to the
    /// panel top.
    /// </summary>
    class SelectedPlayersNameList
    {
        FRIENDSLISTVIEWERTYPE thismode;

        ParagraphTeletext paragraph;
        List<string> stuffForParagraph;
        bool DontDrawText;
        Vector2 Root;

        public SelectedPlayersNameList(FRIENDSLISTVIEWERTYPE _thismode)
        {
            thismode = _thismode;
            Root = new Vector2 (512, 40);
        }

        public void Select (bool WasSelection, string PlayerDisplayName, bool IsInitialSetUp = false)
        {
            DontDrawText = false;
            // 1024 - 264 = 760 is the default X; nemesis selections and plain unselections move it
            // to 512.
            Root.X = 1024 - 264;
            if (thismode == FRIENDSLISTVIEWERTYPE.SelectOnUserForBattle)
            {
                stuffForParagraph = new List<string>();
                if (WasSelection)
                { stuffForParagraph.Add(string.Format(Localization.Localization.GetText(1253), PlayerDisplayName)); }
                else 
                { stuffForParagraph.Add(Localization.Localization.GetText(1254)); }
            }
            else if (thismode == FRIENDSLISTVIEWERTYPE.SelectNemesis)
            {
                stuffForParagraph = new List<string>();
                // In nemesis mode the initial-setup flag wins over WasSelection; an empty name
                // there gives text 1255, otherwise 1256 with the name.
                if (IsInitialSetUp)
                {     
                    if (string.IsNullOrEmpty(PlayerDisplayName))
                    { stuffForParagraph.Add(Localization.Localization.GetText(1255)); }
                    else
                    { stuffForParagraph.Add(string.Format(Localization.Localization.GetText(1256), PlayerDisplayName)); }
                }
                else if (WasSelection)
                {
                    stuffForParagraph.Add(string.Format(Localization.Localization.GetText(1258), PlayerDisplayName));
                    Root.X = 512;
                }
                else
                {
                    Root.X = 512;
                    // An unselection with an empty name adds no text, so nothing will be drawn.
                    if(!string.IsNullOrEmpty(PlayerDisplayName))
                    { stuffForParagraph.Add(string.Format(Localization.Localization.GetText(1259), PlayerDisplayName)); }
                }
            }

            // Entries are joined with no separator; each branch adds at most one.
            string Paraspace = "";
            for (int i = 0; i < stuffForParagraph.Count; i++)
            {
                Paraspace += stuffForParagraph[i];
            }
            // With no entries the previous paragraph is kept but hidden.
            if (stuffForParagraph.Count == 0) { DontDrawText = true; }
            else
            {
                // A new paragraph is built on every non-empty call and completed immediately after
                // setup.
                paragraph = new ParagraphTeletext(false);
                paragraph.SetUpParagraph(Vector2.Zero, 0, AssetContainer.PixelFont, AssetContainer.TextScaleFour, Paraspace,
                "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", false, false, 2, 1.0f, false, -1);
                paragraph.AutoCompleteParagraph();
            }
        }

        public void UpdateSelectedPlayersNameList(float DeltaTime)
        {
            // Requires a paragraph built by an earlier non-empty Select.
            paragraph.UpdateParagraphTeleText(DeltaTime);
        }

        public void DrawSelectedPlayersNameList(SpriteBatch pointspritebatch, Vector2 Offset_TopPosOfMask)
        {
            if (!DontDrawText)
            {
                // The null check covers drawing before any Select has built a paragraph.
                if (paragraph != null)
                { paragraph.DrawParagraphTeletext(AssetContainer.PixelFont, pointspritebatch, Offset_TopPosOfMask + Root); }
            }
        }
    }

    class UnderFrame : GameObject
    {
        Vector2 vScale;

        public UnderFrame()
        {
            vScale = new Vector2(1024, 200);
            DrawRect = Game1.WHitePixelRect;
            this.SetAllColours(GenericUI.ColourData.StandardDarkBGCenter);
            DrawOrigin.X = 0.5f;
            this.SetAlpha(0.8f);
        }

        public void DrawUnderFrame(SpriteBatch pointspritebatch, float LerperOffset)
        {
            // Skipped while the rise is exactly 0, as at the end of an exit.
            if (LerperOffset != 0)
            {
                Draw(pointspritebatch, AssetContainer.SpriteSheet, new Vector2(512, Sengine.ReferenceScreenRes.Y + LerperOffset), vScale);
            }
        }
    }
}

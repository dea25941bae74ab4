/*
 * Builds and runs the list of candidate display names on the edit-name screen. MakeTable puts a
 * localized row at index 0, then an optional Facebook name, then names generated for the chosen
 * genders. UpdateNewNameTable checks the rows for a hit, selects that row and stores its text in
 * SelectedString. Switch makes every row exit, and 0.3 seconds later the table is rebuilt with
 * fresh names and an empty selection.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Localization;
using Spring.Comms;
using FendeMex.TownMenu.Options.OptionsSubScreen.Namegenerator;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.SignInScreen.DisplayName
{
    class NewNameTable
    {
        List<NameButton> namebuttons;
        public string SelectedString;

        bool Switching;
        float SwitchTimer;

        bool Male;
        bool Female;
        
        public NewNameTable(bool _Male, bool _Female, Player player)
        {
            Male = _Male;
            Female = _Female;
            MakeTable(player);            
        }

        void MakeTable(Player player)
        {
            SelectedString = "";

            namebuttons = new List<NameButton>();
            NameButton First = new NameButton(Localization.GetText(1684), 0);
            namebuttons.Add(First);
            bool forfacebook;
            bool usingfacebook = false;
            string facebookname = player.socialData.getSPecificDisplayName(SocialType.FaceBook, out forfacebook);
            // The Facebook name is added only when one is stored and it differs from the main
            // display name, so the current name is not offered twice.
            if (forfacebook)
            {
                if (facebookname != player.socialData.GetMainDisplayName())
                {
                    usingfacebook = true;
                    NameButton Second = new NameButton(facebookname, 1);
                    namebuttons.Add(Second);
                }
            }

            int Count = 0;
            if (usingfacebook)
                Count = 1;

            // There are always eight rows. Without a Facebook name, i runs 0 to 6 and gives
            // indices 1 to 7; with one, i runs 1 to 6 and gives indices 2 to 7 after the Facebook
            // row at 1.
            for (int i = Count; i < 7; i++)
            {
                NameButton newname = new NameButton(NameGeneratorData.GetName(Male, Female), i + 1);
                namebuttons.Add(newname);
            }
        }

        public void Switch()
        {            
            SwitchTimer = 0.3f;
            Switching = true;
            for (int i = 0; i < namebuttons.Count; i++)
            {
                namebuttons[i].entry.Exit();
            }
        }

        public bool UpdateNewNameTable(float DeltaTime,Player player)
        {
            bool foundone = false;
            for (int i = 0; i < namebuttons.Count; i++)
            {
                if (!foundone)
                {
                    // Once a row reports a hit, later rows are neither updated nor checked this
                    // frame.
                    foundone =  namebuttons[i].Updatentry(DeltaTime, player);
                    if (!Switching)
                    {
                        if (foundone && i!=0)
                        {
                            for (int j = 0; j < namebuttons.Count; j++)
                            {
                                namebuttons[j].Select(false);
                            }
                            namebuttons[i].Select(true);
                            SelectedString = namebuttons[i].entry.Text;
                        }
                        // A hit on row 0 is discarded, so scanning continues and that row never
                        // becomes the selection.
                        if (foundone && i == 0)
                        {
                            foundone = false;
                        }
                    }
                }
                             
            }
            if (Switching)
            {
                SwitchTimer -= DeltaTime;
                // Rebuilding waits for the rows' exit to play; with DeltaTime 0.25, the timer goes
                // 0.05 then -0.2, so the table is remade on the second update.
                if (SwitchTimer < 0)
                {
                    Switching = false;
                    MakeTable(player);
                }
            }
            return foundone;
        }

        public void DrawNewNameTable(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            for (int i = 0; i < namebuttons.Count; i++)
            {
                namebuttons[i].Drawentry(pointspritebatch, Offset);
            }
        }


    }
}

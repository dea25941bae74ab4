/*
 * Chooses the localized sea-battle description from the relic status, the chain state, and whether
 * the town is a checkpoint. Most checkpoint variants put text 2071 in front of a status-specific
 * text.
 */
#pragma warning disable CS0108 // member hides inherited member; missing new keyword

using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.TownMenu.RoutePicker;
using Localization = SEngine.Localization;

namespace FendeMex.TownMenu.MapViewer.Waves.Icons.SummaryScreen.SeaS
{
    class SeaTextGetter
    {
        
        internal static string GetTextForSeaBattleDescription(RelicStatus relicstatus, out bool UseParagraph, bool ChainIsBroken, bool IsCheckPoint)
        {

            

            // A null status yields a two-space string that is still flagged as a paragraph, and
            // every other path also sets UseParagraph to true.
            if (relicstatus == null)
            {
                UseParagraph = true;
                return "  ";
            }

            string texttoreturn = " ";


            UseParagraph = true;

            // For a relic held by the player with a broken chain, the result is text 2066 for a
            // normal town and 2067 for a checkpoint.
            if (relicstatus.Thisrelicstatus == RELICSTATUS.HELDBYPLAYER && ChainIsBroken==true )
            {

              
                if (ChainIsBroken == false)
                {
                    texttoreturn = Localization.Localization.GetText(2065);
                }


                if (IsCheckPoint==false)
                {
                    texttoreturn = Localization.Localization.GetText(2066);
                }
                else
                {
                    texttoreturn = Localization.Localization.GetText(2067);
                }

            }
            else if (relicstatus.Thisrelicstatus == RELICSTATUS.NOTHELD)
            {
                if (IsCheckPoint)
                {
                    texttoreturn = Localization.Localization.GetText(2068);

                    // for high seas
                    if (RouteSelectionManager.GetIndexForTown()==0 && RouteSelectionManager.CurrentWave==0)
                    {
                        // This override reads the town and wave from RouteSelectionManager's
                        // current state, not from the parameters, so that state must already point
                        // at the town shown.
                        texttoreturn = Localization.Localization.GetText(2069);
                    }

                }
                else {

                    texttoreturn = Localization.Localization.GetText(2070);


                
                }

                
            }

            else if (relicstatus.Thisrelicstatus == RELICSTATUS.DESTROYEDBYOTHERPLAYERBYROWINGFURTHER)
            {


                if (IsCheckPoint)
                {
                   
                    texttoreturn = Localization.Localization.GetText(2071);
                }
                else
                {
                    texttoreturn = "";
                }

                // The enemy player's name fills the placeholder in format text 2072. For a
                // non-checkpoint town, the prefix is empty.
                texttoreturn = texttoreturn + string.Format(Localization.Localization.GetText(2072), relicstatus.EnemyPlayerName);

            }
            else if (relicstatus.Thisrelicstatus == RELICSTATUS.DESTROYEDBYPLAYERSINKINGSHIP)
            {


                if (IsCheckPoint)
                {
                    texttoreturn = Localization.Localization.GetText(2071);
                }
                else
                {
                    texttoreturn = "";
                }

                texttoreturn = texttoreturn + Localization.Localization.GetText(2073);

            }

            else
            {
                // The remaining statuses land here, including a relic the player holds with an
                // intact chain. Checkpoints get 2071 followed by 2074, and other towns get 2075.
                if (IsCheckPoint)
                {

                    texttoreturn = Localization.Localization.GetText(2071);

                    texttoreturn = texttoreturn + Localization.Localization.GetText(2074);
                }
                else
                {
                    texttoreturn = Localization.Localization.GetText(2075);
                }
            }


            return texttoreturn;

        }

    }




}

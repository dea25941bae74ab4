/*
 * Owns the nine options-menu owl buttons and turns their taps into one chosen OwlButtonType per
 * frame. FlyBackIn and FlyOff pass straight through to every button. Leaderboards and CloudSave
 * are filtered out when their feature flags are set, and Facebook always is, in both update and
 * draw.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;

using SEngine;
using SEngine.Input;
using Microsoft.Xna.Framework;

namespace FendeMex.TownMenu.Options.owls
{
    class OwlManager
    {
        List<OwlButton> owlbuttons;

        public OwlManager(Player player)
        {
            owlbuttons = new List<OwlButton>();

            // Indices 0 to 8 are cast to OwlButtonType in OwlButton, so this count must match the
            // enum values meant to have buttons.
            for(int i=0; i<9; i++)
            {
                OwlButton OB = new OwlButton(i,player);
                owlbuttons.Add(OB);
            }
        }

        public void FlyBackIn(Player player)
        {
            for (int i = 0; i < owlbuttons.Count; i++)
            {
                owlbuttons[i].FlyBackIn(player);
               
            }
        }

        public void FlyOff()
        {
            for (int i = 0; i < owlbuttons.Count; i++)
            {
                owlbuttons[i].FlyOff(true);

            }
        }

        public OwlButtonType UpdateOwlManager(float DeltaTime, TouchInput touchinput, bool AllowButtonUpdates, Player player )
        {
            OwlButtonType ret = OwlButtonType.None;

            // Every button updates every frame, even hidden ones and even when AllowButtonUpdates
            // is false, so animation and fly lerps never pause. Only the tap result is gated.
            for (int i= 0; i<owlbuttons.Count; i++)
            {
                OwlButtonType tempbuttontype = owlbuttons[i].UpdateOwlButton(DeltaTime, touchinput, player);

                if (tempbuttontype != OwlButtonType.None& AllowButtonUpdates)
                {
                    if (FlagSettings.DisableLeaderboads)
                    {
                        if (tempbuttontype == OwlButtonType.Leaderboards)
                        {
                            tempbuttontype= OwlButtonType.None;
                        }
                    }

                    if (FlagSettings.DisableCloudSave)
                    {
                        if (tempbuttontype == OwlButtonType.CloudSave)
                        {
                            tempbuttontype = OwlButtonType.None;
                        }
                    }

                    if (tempbuttontype == OwlButtonType.Facebook)
                    {
                        tempbuttontype = OwlButtonType.None;
                    }

                    // Later buttons overwrite earlier ones. If two report taps, the last in the
                    // list wins, and a later filtered-out tap resets the result to None.
                    ret = tempbuttontype;
                }
            }

            return ret;
        }

        public void DrawOwlManager(SpriteBatch pointspritebatch)
        {
            for (int i = 0; i < owlbuttons.Count; i++)
            {
                



                // Hidden buttons are only skipped here in drawing; their taps are dropped by the
                // same flags in UpdateOwlManager.
                if (FlagSettings.DisableLeaderboads)
                {
                    if (owlbuttons[i].owlbuttontype == OwlButtonType.Leaderboards)
                    {
                        continue;
                    }
                        
                }

                if (FlagSettings.DisableCloudSave)
                {
                    if (owlbuttons[i].owlbuttontype == OwlButtonType.CloudSave)
                    {
                        continue;
                    }
                }

                if (owlbuttons[i].owlbuttontype == OwlButtonType.Facebook)
                {
                    continue;
                }

                owlbuttons[i].DrawOwlButton(pointspritebatch);
            }
        }

    }
}

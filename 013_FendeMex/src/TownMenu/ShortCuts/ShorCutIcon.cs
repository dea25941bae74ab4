/*
 * Builds one tappable shortcut icon for the town menu and reports whether the first touch tap
 * landed on it. The constructor takes the sprite region and texture from ShortCutData and places
 * icons in a row by index. During the EquipWeapon and EquipHero_Seqyn_SeaBattle tutorials, a
 * single static TapReminder is created by the first non-Nomad icon built, and every icon's update
 * moves it. Update and draw should be given the same offset each frame, and the reminder is drawn
 * only while that offset's X is zero.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.TownMenu.TextBoxBuutons;
using FendeMex.TutorialSystem.TownMenuTutorial;

namespace FendeMex.TownMenu.ShortCuts
{
    class ShorCutIcon : SEngine.GameObject
    {


        public SHORTCUT shortcuttype;
        Texture2D texturetouse;

        /// <summary>
        /// Static, so one instance is shared by all icons; each icon's update overwrites its
        /// position, leaving it beside whichever icon updated last.
        /// </summary>
        static TapReminder tapper;
        public ShorCutIcon(SHORTCUT shotycuttype, int XIndex)
        {
            shortcuttype = shotycuttype;
            DrawRect = ShortCutData.GetShortCutRect(shotycuttype, out texturetouse);
            SetDrawOriginToCentre();
            scale = 1f;
            // At scale 1 with a 59-pixel rect, icons sit 65 pixels apart at Y 150: index 0 at X 65
            // and index 2 at X 195.
            vLocation = new Vector2((DrawRect.Width + 6) * scale * (XIndex + 1), 150f);

            // Nomad icons never create the reminder, and the null check means only the first
            // qualifying icon does.
            if (shotycuttype != SHORTCUT.Nomad_Gift && shotycuttype != SHORTCUT.Nomad_IAP && shotycuttype != SHORTCUT.Nomad_MonsterBox)
            {
                if (TownTutorialManager.activetowntutorial == ActiveTownTutorial.EquipWeapon || TownTutorialManager.activetowntutorial == ActiveTownTutorial.EquipHero_Seqyn_SeaBattle)
                {
                    if (tapper == null)
                    {
                        tapper = new TapReminder(false, true, false);
                    }
                }
            }


        }

        public bool UpdateShorCutIcon(float DeltaTIme, Vector2 Offset, Player player)
        {
            bool result = false;

            // A negative X in the first tap slot means there was no tap this frame, so the result
            // stays false.
            if (player.player.touchinput.MultiTouchTapArray[0].X >= 0)
            {
                // The hit box uses the on-screen position (location plus offset) and is slightly
                // larger than the sprite.
                result = SEngine.MathStuff.CheckPointCollision(true, vLocation + Offset, scale, DrawRect.Width + 2, DrawRect.Height + 3, player.player.touchinput.MultiTouchTapArray[0]);
            }

            if (TownTutorialManager.activetowntutorial == ActiveTownTutorial.EquipWeapon || TownTutorialManager.activetowntutorial == ActiveTownTutorial.EquipHero_Seqyn_SeaBattle)
            {
                if (tapper != null)
                {
                    // Places the reminder 60 pixels right of and 20 pixels below this icon's
                    // on-screen position.
                    tapper.UpdateSCreenSpaceTapReminder(DeltaTIme, Offset + vLocation + new Vector2(60f, 20f));
                }
            }
            return result;
        }

        public void DrawShorCutIcon(SpriteBatch pointsoritebatch, Vector2 Offset)
        {
            Draw(pointsoritebatch, texturetouse, Offset);

            if (TownTutorialManager.activetowntutorial == ActiveTownTutorial.EquipWeapon || TownTutorialManager.activetowntutorial == ActiveTownTutorial.EquipHero_Seqyn_SeaBattle)
            {
                if (tapper != null)
                {
                    if (Offset.X == 0f)
                    {
                        tapper.DrawTapReminder(pointsoritebatch);
                    }
                }
            }
        }
    }
}

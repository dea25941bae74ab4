/*
 * Holds one gold name label and draws it above a given offset, either for the local player or for
 * the current opponent. SetUpForPlayer or SetForOpponent must run before anything appears, because
 * drawing is skipped while Name is null. Where the opponent's name comes from depends on the
 * land-battle flag given to the constructor.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.GenericUI;
using FendeMex.HeroInfo;
using FendeMex.LandBattles.LandBattleCombat;
using FendeMex.Network.Social;
using FendeMex.PVPRaid.Oponent;

namespace FendeMex.BeachBattle.PVPBattleDisplay.AttackHUD.PlayerNameDisplay
{
    class PlayerNameDisplayManager:GameObject
    {
        string Name;
        bool IsForLandBattle;
        public PlayerNameDisplayManager(bool _IsForLandBattle)
        {
            IsForLandBattle = _IsForLandBattle;
            SetAllColours(ColourData.BrightGoldTextColour.X, ColourData.BrightGoldTextColour.Y, ColourData.BrightGoldTextColour.Z);
            scale = 4f;
            // The label sits above the offset by 80 plus 15 times the screen's upward ratio,
            // rounded to a whole pixel; a ratio of 1 gives -95.
            vLocation = new Vector2(0f, -(80f + 15f * Sengine.ScreenRatioUpwardsMultiplier.Y));
            vLocation.Y = (float)System.Math.Round(vLocation.Y);
        }
        public void SetUpForPlayer(Player player)
        {
            // The name falls back in order: the social display name, then the name of the first
            // hero chosen for land battles, then a fixed literal.
            if (player.socialData.DisplayNameHasBeenSet == true)
            {
                Name = player.socialData.GetMainDisplayName();
            }
            else
            {
                if (player.herostatusinfo.HeroesForLandBattles.Count>0)
                {
                    Name = HeroNames.GetHeroTypeToString((HEROTYPE)player.herostatusinfo.HeroesForLandBattles[0]);
                }
                else
                {
                    Name = "VIKINGS!";
                }
            }
            Social_ID_Pair SocialVariablesForENtry = player.socialData.GetBestSocialID();
            bool WasTrimmed = false;
            // Only the player's name is trimmed, to 100 font units with "..." appended. Opponent
            // names set by SetForOpponent are used as given.
            Name = TextFunctions.TrimString(100f, Name, AssetContainer.PixelFont, true, out WasTrimmed);
            if (WasTrimmed == true)
            {
                Name = Name + "...";
            }
        }
        public void SetForOpponent()
        {
            // Sea PvP battles read the current opponent's display name; land battles read the
            // enemy army's name.
            if (IsForLandBattle == false)
            {
                Name = OponentManager.currentoponent.DisplayName;
            }
            else
            {
                Name = EnemyArmyManager.CurrentEnemyDisplayName;
            }
        }
        public void UpdatePlayerNameDisplayManager(float DeltaTime)
        {

        }
        public void DrawPlayerNameDisplayManager(SpriteBatch pointspritebatch,Vector2 Offset)
        {
            if (Name != null)
            {
                TextFunctions.DrawJustifiedText(Name, AssetContainer.TextScaleFour, vLocation + Offset, GetColour(), fAlpha, AssetContainer.PixelFont, pointspritebatch, true, true);
            }
        }
    }
}

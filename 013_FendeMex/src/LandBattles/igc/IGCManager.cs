/*
 * Runs one boss cutscene at a time through static state. SetIGC asks the text getter whether the
 * boss has dialogue and builds a handler for it. UpdateIGC clears IGC_IsActive when the handler
 * reports that both animation and text are done. UpdateIGC and DrawIGC use the handler directly,
 * so they should be called only while IGC_IsActive is true.
 */
using Microsoft.Xna.Framework.Graphics;
using PixelCharacter;
using System.Collections.Generic;
using FendeMex.LandBattles.igc.IGCHan;
using FendeMex.LandBattles.igc.IGCText;
using FendeMex.LandBattles.landBattleEnemyData.UnitTypes;
using FendeMex.LandBattles.LandBattleCombat;

namespace FendeMex.LandBattles.igc
{
	class IGCManager
	{
		static List<string> texttosay = new List<string>();
		internal static bool IGC_IsActive;

		static IGC_Handler igchandler;



		internal static void SetIGC(Character bossGuy, LandBattleEnemyUnit unittype, Player player)
		{
			IGC_IsActive = false;
			bool IGCTopRight;

			// The getter fills the shared text list by reference and chooses the screen corner. It
			// is reset to false first, so a boss without dialogue leaves no cutscene active.
			IGC_IsActive = IGCTextGetter.DoesThisBossHaveAnIGC(unittype, ref texttosay,player, out IGCTopRight);
			if (IGC_IsActive)
			{
				igchandler = new IGC_Handler(bossGuy, texttosay, unittype, IGCTopRight);
			}
		}

		internal static void UpdateIGC(float DeltaTime, Character bossGuy, Player player)
		{
			bool anim_And_TextIsFinished = igchandler.UpdateIGC_Handler(bossGuy, DeltaTime, player);
			if (anim_And_TextIsFinished)
			{
				IGC_IsActive = false;
			}

		}

		internal static void DrawIGC(SpriteBatch pointspritebatch, Character bossGuy)
		{
			igchandler.DrawIGC_Handler(bossGuy, pointspritebatch);
		}






	}
}

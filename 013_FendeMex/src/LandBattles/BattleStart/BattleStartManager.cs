/*
 * Wraps the battle start sign and turns its tap result into a one-shot start signal.
 * UpdateBattleStartManager returns true on the first frame the sign reports a tap and false on
 * every later frame, while the sign keeps updating and animating.
 */
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.LandBattles.BattleStart
{
    class BattleStartManager
    {
        private BattleButton_Obj battlestartsign;
        private bool BattleStarted = false;

        public BattleStartManager(Player player)
        {
            battlestartsign = new BattleButton_Obj(player);
        }

        public bool UpdateBattleStartManager(float DeltaTime, Player player)
        {
            bool StartBattle = false;
            if (battlestartsign.UpdateBattleButton(DeltaTime, player) && !BattleStarted)
            {
                BattleStarted = true;
                StartBattle = true;
            }
            return StartBattle;
        }

        public void DrawBattleStartManager(SpriteBatch pointspritebatch)
        {
            battlestartsign.DrawBattleButton(pointspritebatch);
        }
    }
}

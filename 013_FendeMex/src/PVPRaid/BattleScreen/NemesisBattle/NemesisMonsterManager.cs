/*
 * Holds the nemesis monster for the given avatar type; its constructor, update and draw have empty
 * bodies, so it keeps no state and draws nothing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace FendeMex.PVPRaid.BattleScreen.NemesisBattle
{
    class NemesisMonsterManager
    {
        public NemesisMonsterManager(NemesisAvatarType nemesisavatar)
        {
        }
        public void UpdateNemesisMonsterManager(float Delta)
        {
        }
        public void DrawNemesisMonsterManager(SpriteBatch pointspritebatch)
        {
        }




    }
}

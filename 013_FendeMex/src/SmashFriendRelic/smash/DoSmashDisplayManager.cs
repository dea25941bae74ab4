/*
 * Declares a per-player update entry point for the smash display.
 */
using Microsoft.Xna.Framework;

namespace FendeMex.SmashFriendRelic.smash
{
  class DoSmashDisplayManager
  {
    public void updateDoSmashDisplayManager(Player player)
    {
      
    }
  }
}

/*
 * Shows up to three chain icons for repeated hits on the same zone and reports when a chain of
 * three is complete. DoEvent is fed the bar's progress record after a hit: a new zone clears the
 * icons, and the chain count picks which icon to light.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.Game.RowBar.Balancing;

namespace FendeMex.LandBattles.BattleBar.ChainIcons
{
    class LanBatChainIconManager
    {
        TargetZone currentChainTarget;
        ChainIcon[] chainicons;

        public LanBatChainIconManager()
        {
            chainicons = new ChainIcon[3];
            for (int n = 0; n < 3; n++)
            {
                chainicons[n] = new ChainIcon(n);
                // The icons form one column at X 980, 150 units below their stacked Y.
                chainicons[n].vLocation.X = 980;
                chainicons[n].vLocation.Y += 150;
            }
        }
        
        public bool DoEvent(BarGameplayProgressRecord progressrecord)
        {
            bool ChainCompleted = false;

            // we started a new chain.
            if (progressrecord.LastTargetZoneHit != currentChainTarget)
            {
                currentChainTarget = progressrecord.LastTargetZoneHit;
                for (int n = 0; n < chainicons.Length; n++)
                {
                    chainicons[n].Reset();
                }
            }

            currentChainTarget = progressrecord.LastTargetZoneHit;

            // Only counts 1 to 3 light an icon, at index count - 1; other counts change nothing.
            if (progressrecord.LastTargetZone_TargetZoneChain < 4 &&
                progressrecord.LastTargetZone_TargetZoneChain > 0)
            {
                chainicons[progressrecord.LastTargetZone_TargetZoneChain - 1].Activate(currentChainTarget);

                if (progressrecord.LastTargetZone_TargetZoneChain == 3)
                {
                    ChainCompleted = true;
                    foreach (var item in chainicons)
                    {
                        item.CompletedChain();
                    }
                    // Resets the shared record's count, so the next hit on the same zone starts a
                    // new chain at 1 and the completion is reported only once.
                    progressrecord.LastTargetZone_TargetZoneChain = 0;
                }
            }

            return ChainCompleted;
        }

        public void UpdateLanBatChainIconManager(float DeltaTime)
        {
            // While the tutorial blocks chains, the icons are frozen, including any flashing.
            if (FendeMex.Economy.TutorialForcedItems.SpecialFlagForTutorial_LandBattle_BlockChains)
                return;

            for (int n = 0; n < chainicons.Length; n++)
            {
                chainicons[n].UpdateChainIcon(DeltaTime);
            }
        }

        public void DrawLanBatChainIconManager(SpriteBatch pointspritebatch,Vector2 Offset)
        {
            if (FlagSettings.BlockNewLandBattleModifierBubbles || FendeMex.Economy.TutorialForcedItems.SpecialFlagForTutorial_LandBattle_BlockChains)
                return;

            for (int n = 0; n < chainicons.Length; n++)
            {
                chainicons[n].DrawChainIcon(pointspritebatch, Offset);
            }
        }
    }
}

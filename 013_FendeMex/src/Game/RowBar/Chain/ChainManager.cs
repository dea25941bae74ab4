/*
 * Tracks a streak of perfect strokes with three ChainIcon objects and signals a combo. Each bar
 * result passed to UpdateChainManager goes through DoBarResult. A perfect lights the next icon,
 * FireOffCombo is raised when all three were already lit, and any other result turns every icon
 * off. UpdateChainManager then ticks every icon each frame.
 */
namespace FendeMex.Game.RowBar.Chain
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;
    using SEngine;
    using FendeMex.Game.RowBar.Balancing;
    using FendeMex.TownMenu;

    internal class ChainManager
    {
        private ChainIcon[] ChainIcons;
        //to see if its time to start the cycle
        public bool FireOffCombo;
        //set to true only and only if youre the first to dissipate
        private bool HasJustFailed;

        public ChainManager()
        {
            ChainIcons = new ChainIcon[3];
            for (int n = 0; n < ChainIcons.Length; n++)
            {
                ChainIcons[n] = new ChainIcon(n);
            }
            FireOffCombo = false;


        }
        public void DoBarResult(TargetZone targetzoneresult)
        { 
            // FireOffCombo stays true only until the next result arrives, since each call clears
            // it first.
            FireOffCombo = false;
            // Icons turned off by a failure are reset when the next result comes in, not at the
            // failure itself.
            if (HasJustFailed)
            {
                HasJustFailed = false;
                //At the begining of your turn you shouldnt be glowing
                for (int n = 0; n < ChainIcons.Length; n++)
                {
                    ChainIcons[n].Reset();
                }
            }

            // Three perfects light the three icons. The fourth finds none unlit and fires the
            // combo, and so does each later perfect until the combo timer resets the icons.
            if (targetzoneresult == TargetZone.PerfectRow || targetzoneresult == TargetZone.UpgradedNormalRow_NowPerfect)
            {
                bool RollOverBar = false;
                for (int n = 0; n < ChainIcons.Length; n++)
                {
                    if (!RollOverBar)
                    {
                        if (!ChainIcons[n].IsAlreadyLitUp)
                        {
                            RollOverBar = true;
                            ChainIcons[n].ActivateThisIcon();
                        }
                    }
                }
                if (!RollOverBar)
                {
                    FireOffCombo = true;
                    for (int n = 0; n < ChainIcons.Length; n++)
                    {
                        ChainIcons[n].FireOffCombo();
                    }
                }

            }
            else
            {
                for (int n = 0; n < ChainIcons.Length; n++)
                {
                    HasJustFailed = true;
                    ChainIcons[n].DeactivateThisIcon();
                }
            }
        }

        public void UpdateChainManager(float DeltaTime, TargetZone targetzonebarlandedon)
        {
            // None means no stroke landed this frame, so only the icon animations advance.
            if (targetzonebarlandedon != TargetZone.None)
            {
                DoBarResult(targetzonebarlandedon);
            }

            for (int n = 0; n < ChainIcons.Length; n++)
            {
                ChainIcons[n].UpdateChainIcon(DeltaTime);
            }
        }

        public void DrawChainManager(SpriteBatch pointspritebatch)
        {
            for (int n = 0; n < ChainIcons.Length; n++)
            {
                ChainIcons[n].DrawChainIcon(pointspritebatch);
            }
        }
    }
}

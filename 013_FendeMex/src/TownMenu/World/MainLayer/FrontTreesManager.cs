/*
 * Owns the front-layer trees, branches, buildings, crates and ghost bank, updating them in one
 * fixed order and drawing them in another. The shared fire-glow animator is advanced first on each
 * tick so the tree and branch frame swaps read this tick's switch state.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using SEngine;
using Android.Media;

namespace FendeMex.TownMenu.World.MainLayer
{
    class FrontTreesManager
    {
        FrontTreesLeft fronttreesleft;
        FrontTreesRight fronttreesright;
        GlowingBranches glowingbranches;
        BoatyardHouse boatyardhouse;
        Crates crate;
        RecruitmentAndWeaponHut recruitmentandweaponhut;
        public GhostBank ghostbank;

        /// <summary>
        /// Construction also resets the trees' and branches' static frame counters and sets the
        /// static locations that BoatyardHouse and GhostBank expose.
        /// </summary>
        public FrontTreesManager()
        {
            fronttreesleft = new FrontTreesLeft();
            fronttreesright = new FrontTreesRight();
            glowingbranches = new GlowingBranches();
            boatyardhouse = new BoatyardHouse();
            ghostbank = new GhostBank();
            crate = new Crates();
            recruitmentandweaponhut = new RecruitmentAndWeaponHut();
        }

        public void UpdateFrontTreesManager(float DeltaTime)
        {
            // Must stay before the three glow-driven updates; moved after them, they would read
            // the previous tick's switch state.
            FrontTreeLayer.FireglowAnimation.FireglowAnimator(DeltaTime);
            fronttreesleft.UpdateFrontTreesLeft(DeltaTime);
            fronttreesright.UpdateFrontTreesRight(DeltaTime);
            glowingbranches.UpdateGlowingBranches(DeltaTime);
            boatyardhouse.UpdateBoatyardHouse(DeltaTime);
            crate.UpdateCrates(DeltaTime);
            recruitmentandweaponhut.UpdateRecruitmentAndWeaponHut(DeltaTime);
            ghostbank.UpdateGhostBank(DeltaTime);
        }

        public void DrawFrontTreesManager(SpriteBatch pointspritebatch)
        {
            // Draw order differs from update order: branches first, then trees, buildings and
            // crates, and the ghost bank last.
            glowingbranches.DrawGlowingBranches(pointspritebatch);
            fronttreesleft.DrawFrontTreesLeft(pointspritebatch);
            fronttreesright.DrawFrontTreesRight(pointspritebatch);
           boatyardhouse.DrawBoatyardHouse(pointspritebatch);
            crate.DrawCrates(pointspritebatch);
            recruitmentandweaponhut.DrawRecruitmentAndWeaponHut(pointspritebatch);
            ghostbank.DrawGhostBank(pointspritebatch);
          
        }
    }
}

/*
 * Shows clash effects for special attacks from a reusable pool of Clashrenderobject instances.
 * SetUpNewAttack reactivates the first inactive object, or appends a new one if none is free, and
 * also awards XP through the XPDropManager. The update and draw methods then walk the whole pool,
 * inactive entries included.
 */
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;
using FendeMex.HeroInfo;
using FendeMex.HeroInfo.HeroSpecials;
using FendeMex.LandBattles.XPDrop;

namespace FendeMex.LandBattles.SpecialAttack.CriticalPowerDisplay
{

    class ClashRenderer
    {
        /// <summary>
        /// The pool only grows; finished objects stay in the list and are reused by later attacks.
        /// </summary>
        List<Clashrenderobject> clashrenderList;

        public ClashRenderer()
        {
            clashrenderList = new List<Clashrenderobject>();
        }

        public void SetUpNewAttack(HEROSKILL heroskillforthisattack, int HeroLevel, HeroSkillPrimaryType enemypower, XPDropManager xpdropmanager, Player player)
        {
            LandBattlePowerPack powperpack = HeroSpecialsLandBattle.GetLandBattleAttackPower(heroskillforthisattack, HeroLevel);
            // HasAdded stops the loop from reactivating more than one free object for a single
            // attack.
            bool HasAdded = false;
            for (int i = 0; i < clashrenderList.Count; i++)
            {
                if (!HasAdded)
                {
                    if (!clashrenderList[i].bActive)
                    {
                        HasAdded = true;
                        clashrenderList[i].ActivateClashrenderobject(powperpack.heroSkillPrimaryType, enemypower);
                    }
                }
            }
            // Every pooled object was busy, so the pool grows by one.
            if (!HasAdded)
            {
                Clashrenderobject newclashrender = new Clashrenderobject();
                newclashrender.ActivateClashrenderobject(powperpack.heroSkillPrimaryType, enemypower);
                clashrenderList.Add(newclashrender);
            }
            // The second argument is true only when the attack's primary type equals the enemy's
            // power type; the mana cost and hero level come from the same power pack.
            xpdropmanager.AdXP(powperpack.GetmanaCostSpent(), powperpack.heroSkillPrimaryType == enemypower, player, powperpack.HeroLevel);
       
        }

        public void UpdateClashRenderer(float DeltaTime)
        {
            for (int i = 0; i < clashrenderList.Count; i++)
            {
                clashrenderList[i].UpdateClashrenderobject(DeltaTime);
            }
        }

        public void DrawClashRenderer(SpriteBatch pointspritebatch)
        {
            for (int i = 0; i < clashrenderList.Count; i++)
            {
                clashrenderList[i].DrawClashrenderobject(pointspritebatch);
            }
        }
    }
}

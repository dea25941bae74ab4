/*
 * Forwards attack start, per-frame update and drawing to an AttackContainer and an
 * AttackStatsDisplayManager, both created in the constructor.
 */
using Microsoft.Xna.Framework.Graphics;
using FendeMex.LandBattles.SpecialAttack.AttackRender.AttackStats;
using FendeMex.HeroInfo;

namespace FendeMex.LandBattles.SpecialAttack.AttackRender
{
    class AttackRenderer
    {
        AttackContainer attackContainer;
        AttackStatsDisplayManager statsdisplay;
        public AttackRenderer()
        {
            attackContainer = new AttackContainer();
      
            statsdisplay = new AttackStatsDisplayManager(); 
        }

        public  bool StartAttack(HEROSKILL skilltoattackwith, int HeroLevel)
        {
            // The stats display is told before the container starts the attack. The returned bool
            // comes only from the container, so the display gets the attack even when that result
            // is false.
            statsdisplay.AddNewAttack(skilltoattackwith, HeroLevel);
           return attackContainer.StartAttack( skilltoattackwith,  HeroLevel);
          
        }
        public bool  UpdateAttackRenderer(float DeltaTime)
        {
            statsdisplay.UpdateAttackStatsDisplayManager(DeltaTime);
            return attackContainer.UpdateAttackContainer(DeltaTime);
           
        }

        /// <summary>
        /// This is a separate pass for the container's layer between enemies and environment. The
        /// stats display draws nothing here.
        /// </summary>
        public  void DrawAttackRendrererBehindCharacters(SpriteBatch pointspritebatch)
        {
            attackContainer.DrawAttackContainter_BetweenEnemiesAndEnvironment(pointspritebatch);
        }

        public  void DrawAttackRendrere(SpriteBatch pointspritebatch)
        {
            attackContainer.DrawAttackContainer(pointspritebatch);
            // Stats are drawn after the container, into the same SpriteBatch.
            statsdisplay.DrawStatsDisplayManager(pointspritebatch);
        }
        
       
    }
}

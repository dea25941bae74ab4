/*
 * Plays two to four randomly spaced camera shakes and reports completion only once all of them
 * have fired and at least 1.5 seconds have passed.
 */
namespace FendeMex.BeachBattle.BattleCameraShakeEndEffects
{
    class BattleEffectsManager
    {
        int NumberOfEvents;
        float EventTimer;
        float MinimumCompletionTimer;
        public BattleEffectsManager()
        {
            MinimumCompletionTimer = 1.5f;
            // Next excludes its upper bound, so this gives 2, 3 or 4 events.
            NumberOfEvents = Game1.Rnd.Next(2, 5);
            EventTimer = 0f;
        }
        public bool UpdateBattleEffectsManager(float DeltaTime)
        {

            bool battleanimationcomplete = false;

            // EventTimer starts at zero, so the first event fires on the first update.
            EventTimer -= DeltaTime;
            if (EventTimer < 0f && NumberOfEvents > 0)
            {
                // The shake is skipped while the barricade is active, but the event still counts.
                // The int casts turn draws of 0.90 to 1.49 into 1 for both integer arguments.
                if(Barricade.BarricadeRenderManager.BarricadeIsActive==false)
                SEngine.CameraShake.BeginCameraShake(Game1.Rnd, (int)(Game1.Rnd.Next(90, 150) * .01f), (int)(Game1.Rnd.Next(90, 150) * .01f), true, true, Game1.Rnd.Next(90, 150)*.01f);
            
                // 10 to 99 hundredths gives a gap of 0.10 to 0.99 seconds.
                EventTimer = Game1.Rnd.Next(10, 100);
                EventTimer *= .01f;
                NumberOfEvents--;
                if (NumberOfEvents <= 0)
                { 
                    //End animation
                    battleanimationcomplete = true;
                }
            }

            // Overrides any earlier true until the 1.5-second minimum has run out.
            if (MinimumCompletionTimer > 0)
            {
                battleanimationcomplete = false;
                MinimumCompletionTimer -= DeltaTime;
            }
            else
            {
                if (NumberOfEvents <= 0)
                {
                    //End animation
                    battleanimationcomplete = true;
                }
            }


            return battleanimationcomplete;
        }
        public void DrawBattleEffectsManager(Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatch)
        {
   
        }

    }
}

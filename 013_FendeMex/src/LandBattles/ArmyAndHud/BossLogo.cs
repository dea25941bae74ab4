/*
 * Shows the boss banner: a pop lerp grows its scale from zero to six times the lerp's value, and
 * once fading starts a second lerp supplies the horizontal offset used when drawing, sliding the
 * banner away. UpdateBossLogo must run every frame for either motion to happen.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;

namespace FendeMex.LandBattles.ArmyAndHud
{
    class BossLogo : SEngine.GameObject
    {
        LerpHandler_Float lerper;
        SEngine.Lerp.PopLerper poplerper;
        const float SizeMod = 6f;
        float Timer;
        bool IsFading;
        public BossLogo()
        {
            DrawRect = new Rectangle(60, 966, 104, 24);
            scale = 0f;
            base.SetDrawOriginToCentre();


            poplerper = new SEngine.Lerp.PopLerper(0f, 1.5f, 1f, 0.4f, 0.2f, 0f, null);

            vLocation = new Vector2(512f, 600f - 200f);

            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 0f, -1024f, 3f, false);
        }
        public void UpdateBossLogo(float DeltaTime, bool StartFightNow)
        {
            poplerper.OnUpdate(DeltaTime);
            scale = SizeMod * poplerper.CurrentValue;

            Timer += DeltaTime;
            // Timer gains DeltaTime twice per call, so the 1.5 threshold below passes after about
            // 0.75 seconds of updates.
            Timer += DeltaTime;

            // IsFading is never cleared, so once set the slide keeps advancing on every update.
            if (IsFading == false && (StartFightNow || Timer > 1.5f))
            {
                IsFading = true;
            }
            if (IsFading)
            {
                lerper.UpdateLerpHandler(DeltaTime);
            }

            UpdateColours(DeltaTime);

        }
        public void DrawBossLogo(SpriteBatch pointspritebatch)
        {
            Draw(pointspritebatch, AssetContainer.UISheet, new Vector2(lerper.Value, 0f));
          
        }
    }
}

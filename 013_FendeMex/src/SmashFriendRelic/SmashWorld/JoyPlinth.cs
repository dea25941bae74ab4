/*
 * Builds the pieces of the relic-smash scene. A joy plinth slides in from the left and a skull
 * plinth slides in from the right. A pair of buttons, Mercy and Smash, is positioned from those
 * plinths' locations. A character gets a colour-cycling glow drawn over it, and a relic sits on
 * the skull plinth. Callers start the effects: DoAction plays the joy plinth animation, and
 * StartSmashRelic runs a timed smash and explosion. LerpOff slides each plinth back off screen.
 * The buttons mirror the shared slide offset the same way SkullPlinth does, so each button stays
 * attached to its plinth.
 */
using Microsoft.Xna.Framework;
using SEngine;
using Lerp = SEngine.Lerp;
using Microsoft.Xna.Framework.Graphics;
using PixelCharacter;
using PixelCharacter.Speech;
using FendeMex.Game.World.Relics;
using FendeMex.Game.World.Data;
using FendeMex.GenericUI;
using FendeMex.Audio;

namespace FendeMex.SmashFriendRelic.SmashWorld
{
    class JoyPlinth : AnimatedGameObject
    {

        LerpHandler_Float lerper;
        float TimeDelayBeforeStartAnimation;


        public JoyPlinth(float Y)
        {
            // The origin is the bottom centre of the sprite, so vLocation.Y marks the plinth's
            // base line.
            DrawRect = new Rectangle(0, 119, 132, 74);
            scale = 3f;
            SetDrawOriginToCentre();
            DrawOrigin.Y = DrawRect.Height;
            vLocation = new Vector2(300, Y);
            // The animation is set up here but is held still until DoAction. It is set to play
            // through once, not loop.
            SetUpAnimation(DrawRect, 5, false, .05f, .08f, Game1.Rnd);
            PlayOnlyOnce = true;
            IsAnimating = false;

            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, -1024, 0, 3f, false);

            // The plinth is dimmed to 0.7 grey until DoAction brings its colour back up to 1.
            SetAllColours(.7f, .7f, .7f);
        }

        public void LerpOff()
        {
            lerper.SetLerp(false, 0, -1024, 3f, false);
        }
        
        public void DoAction()
        {
            // The animation starts 0.4 seconds after this call; the delay is counted down in
            // UpdateJoyPlinth.
            SetColours(true, .3f, 0,0,1f,1f,1f,1f);
            TimeDelayBeforeStartAnimation = .4f;
            IsAnimating = true;
        }

       

        public void UpdateJoyPlinth(float DeltaTime)
        {
            lerper.UpdateLerpHandler(DeltaTime);

            // While the delay is above 0, animation frames are not advanced. At 60 frames per
            // second, a 0.4 second delay lasts about 24 frames.
            if (TimeDelayBeforeStartAnimation > 0)
            {
                TimeDelayBeforeStartAnimation -= DeltaTime;
            }
            else
            {
                UpdateAnimation(DeltaTime);
            }

            UpdateColours(DeltaTime);

        }
        public void DrawJoyPlinth(SpriteBatch pointsritebatch,Vector2 LerpOffset)
        {
            // The plinth's own slide value is added to the caller's offset, so both movements
            // apply.
            Draw(pointsritebatch, AssetContainer.UISheetThree,LerpOffset + new Vector2(lerper.Value,0));
        }

    }
    /// <summary>
    /// Draws the character with a glow layer on top. Each time the glow reaches its target colour,
    /// it picks a new random colour and a new alpha speed.
    /// </summary>
    class SimpleOdin
    {
        public Character Odincharacter;
        GameObject GlowyBit;
        float GlowyAlphaCycleSpeed;

        public SimpleOdin()
        {
            Odincharacter = new Character(new Rectangle(336, 675, 43, 29), Game1.Rnd, 3f, 500, 2, true,4,.08f);
            Odincharacter.SetTextureToUse(AssetContainer.PeopleSheet);
            Odincharacter.IsAnimating = true;
            GlowyBit = new GameObject();
            GlowyBit.DrawRect = new Rectangle(335, 616, 43, 29);

            // Next(10, 20) returns 10 to 19, so the starting cycle speed is between 1.0 and 1.9.
            GlowyAlphaCycleSpeed =  (Game1.Rnd.Next(10, 20) * .1f);

            GlowyBit.SetAlpha(0);
        }
        
        public void SpeakOdin(string saythis)
        {
            Odincharacter.SayThis(AssetContainer.RevisedPixelFont, SpeechDirection.UP, AssetContainer.TextBoxTextSize, saythis, "XXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 1f);
        }

        public void  NoLongerSpeakMightOdin_ICOMMANDYOUTOSTOP()
        {
            Odincharacter.StopTalkingAndCloseTextBox(true);
        }

        public void UpdateSimpleOdin(float DeltaTime)
        {
            Odincharacter.UpdateText(DeltaTime);
            Odincharacter.UpdateAnimation(DeltaTime);

            // The new target is picked only once the current colour has reached the old one.
            // Next(10, 200) * 0.01 gives a transition time from 0.10 to 1.99. Next(50, 100) * 0.01
            // gives a new alpha speed from 0.50 to 0.99.
            if (GlowyBit.fRed == GlowyBit.fTargetRed && GlowyBit.fBlue == GlowyBit.fTargetBlue && GlowyBit.fGreen == GlowyBit.fTargetGreen)
            {
                GetRandomColour.GetRandomBrightColour(ref GlowyBit.fTargetRed, ref GlowyBit.fTargetBlue, ref GlowyBit.fTargetGreen, Game1.Rnd);
                GlowyBit.fColourTransitionTime = Game1.Rnd.Next(10, 200);
                GlowyBit.fColourTransitionTime *= .01f;

                GlowyAlphaCycleSpeed = (Game1.Rnd.Next(50, 100) * .01f);
            }
            
            GlowyBit.AlphaCycle(GlowyAlphaCycleSpeed, .5f, .8f);

            GlowyBit.UpdateColours(DeltaTime);
        }
        public void DrawSimpleOdin(SpriteBatch pointspritebatch)
        {
            Odincharacter.DrawCharacterWithInternalTexturePointer(pointspritebatch,AssetContainer.PixelFont,Vector2.Zero,true,true);

            // The glow copies the character's location every draw, so it follows the character.
            // Its X origin is half of the 43-pixel width, which is 21.5.
            GlowyBit.vLocation = Odincharacter.vLocation;
            GlowyBit.DrawOrigin.X = GlowyBit.DrawRect.Width * .5f;
            GlowyBit.WorldOffsetDraw(pointspritebatch, AssetContainer.PeopleSheet);
        }
    }




    class SkullPlinth : GameObject
    {
        GameObject Cycler;
        LerpHandler_Float lerper;
         /// <summary>
         /// This field is static, so all SkullPlinth instances share one exploder. Each new plinth
         /// replaces it.
         /// </summary>
         static Vallhalla.VallhalaCharcters.RelicExploder relicexploder;
        bool Exploding;
        float ExplodingTimer;
        bool IsDrawingExplosion;
        SkullPlinthRelicSmash skullplinthrelic;

        public SkullPlinth(float Y,Player player,bool HasShield)
        {
            skullplinthrelic = new SkullPlinthRelicSmash(player);
            DrawRect = new Rectangle(420, 41, 91, 77);

            Cycler = new GameObject();
            Cycler.DrawRect = new Rectangle(512, 41, 91, 77);
            scale = 3f;
            SetDrawOriginToCentre();
            DrawOrigin.Y = DrawRect.Height;
            vLocation = new Vector2(724, Y);

            // The exploder is placed 100 units above the plinth's base.
            relicexploder = new Vallhalla.VallhalaCharcters.RelicExploder(new Vector2(vLocation.X, vLocation.Y - 100), false, 768,HasShield);

            // The overlay copies the plinth's scale, origin and location so that the two sprites
            // line up exactly.
            Cycler.scale = scale;
            Cycler.DrawOrigin = DrawOrigin;
            Cycler.vLocation = vLocation;
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 1024, 0, 3f, false);
        }

        public void StartSmashRelic()
        {
            // The explosion starts one second after this call.
            ExplodingTimer = 1f;
            Exploding = true;
        }

        public void LerpOff()
        {

            lerper.SetLerp(false, 0, 1024, 3f, false);
        }
        public void UpdateSkullPlinth(float DeltaTime)
        {
            Cycler.AlphaCycle(1f, 1f, 0);
            Cycler.UpdateColours(DeltaTime);
            lerper.UpdateLerpHandler(DeltaTime);
            skullplinthrelic.UpdateSkullPlinthRelicSmash(DeltaTime);
            if (Exploding)
            {
                if (ExplodingTimer > 0)
                {
                    ExplodingTimer -= DeltaTime;

                }
                else
                {
                    // After the delay, DoSmash is called once, on the first frame.
                    if (!IsDrawingExplosion)
                    {
                        skullplinthrelic.DoSmash();
                    }
                    IsDrawingExplosion = true;
                    // The exploder advances at 1.8 times the frame time, so it plays faster than
                    // real time.
                    relicexploder.UpdateRelicExploder(DeltaTime *1.8f);
                }
            }
        }
        public void DrawSkullPlinth(SpriteBatch pointspritebatch,Vector2 LerpOffset)
        {
            // The origin is reset every draw to the bottom centre of the plinth.
            SetDrawOriginToCentre();
            DrawOrigin.Y = DrawRect.Height;
            // The caller's X offset is negated, so the same shared offset pushes this plinth the
            // opposite way from the joy plinth. For example, an offset of 200 becomes -200 before
            // this plinth's own slide value is added.
            LerpOffset.X = -LerpOffset.X;
            LerpOffset.X += lerper.Value;
            Draw(pointspritebatch, AssetContainer.UISheetThree, LerpOffset);

            Cycler.Draw(pointspritebatch, AssetContainer.UISheetThree, LerpOffset);
            skullplinthrelic.DrawSkullPlinthRelicSmash(pointspritebatch, LerpOffset + vLocation);

            if (IsDrawingExplosion)
            {
                // The explosion is drawn only after the delay has expired.
                relicexploder.DrawRelicExploder(pointspritebatch);
            }
        }
    }

    /// <summary>
    /// Draws a relic sprite. The first constructor makes a relic that pops in at (512, 400) after a
    /// spawn delay. The second constructor makes a random reached relic that sits on the skull
    /// plinth and uses no pop.
    /// </summary>
    class SkullPlinthRelicSmash : GameObject
    {
        Lerp.PopLerper plerper;
       
        
        bool UseingLerper;
        float SpawnTimer;

        public SkullPlinthRelicSmash(bool PlayerHadRelicToSmashInSmasheeMessage,int RelicIndex,float _SpawnTimer)
        {
            SpawnTimer = _SpawnTimer;

            // A negative index means there is no relic. In that case the England1 shape is drawn
            // black at 0.8 alpha, as a silhouette.
            if (RelicIndex > -1)
            {
                DrawRect = RelicData.GetRelicRectangle((TownName)RelicIndex);
            }
            else
            {
                DrawRect = RelicData.GetRelicRectangle(TownName.England1);
                SetAllColours(Vector3.Zero);
                SetAlpha(.8f);
            }
            vLocation = new Vector2(512, 400);
            scale = 4f;
            SetDrawOriginToCentre();
            DrawOrigin.Y = DrawRect.Height;

            UseingLerper = true;

            plerper = new Lerp.PopLerper(0, 1.5f, 1, 0.4f, 0.2f, 0f, null);
        }
        public SkullPlinthRelicSmash(Player player)
        {
            int OUTTown;
            // Next(0, n) returns a value from 0 to n - 1, so the index returned by
            // GetHighestTownIndexEvereReached is never picked itself. For example, n = 3 gives 0,
            // 1 or 2.
            DrawRect = RelicData.GetRelicRectangle((TownName)Game1.Rnd.Next(0, player.trophy_andworldprogress.GetHighestTownIndexEvereReached(true,out OUTTown)));

            vLocation.Y = -300;
            scale = 3f;
            SetDrawOriginToCentre();
            DrawOrigin.Y = DrawRect.Height;
            vLocation.Y = -72;
            vLocation.X = -8;
        }

        public void DoSmash()
        {
            SoundEffectsManager.PlaySpecificSound(SoundEffectType.Lightning);
            // The lightning sound plays, and the relic's alpha is set to move from 1 to 0, so it
            // fades as the explosion begins.
            SetAlpha(true, .3f, 1, 0);
        }

        public void UpdateSkullPlinthRelicSmash(float DeltaTime)
        {
            UpdateColours(DeltaTime);

            // Only the first constructor sets UseingLerper. A relic built for the plinth just
            // updates its colours.
            if (UseingLerper)
            {
                if (SpawnTimer > 0)
                {
                    SpawnTimer -= DeltaTime;

                }
                else
                {
                    plerper.OnUpdate(DeltaTime);
                }
            }
        }
        public void DrawSkullPlinthRelicSmash(SpriteBatch pointspritebatch,Vector2 Offset)
        {    
            if (UseingLerper)
            {
                if (SpawnTimer <= 0)
                {
                    // Nothing is drawn until the spawn timer has run out. After that, the scale is
                    // multiplied by the pop lerp's current value.
                    Draw(pointspritebatch, AssetContainer.SpriteSheet2, Offset + vLocation, scale * plerper.CurrentValue, 0);
                }
            }
            else
            {
                Draw(pointspritebatch, AssetContainer.SpriteSheet2, Offset);
            }
        }
    }


    
    /// <summary>
    /// Places the Mercy button beside the joy plinth and the Smash button beside the skull plinth.
    /// Both slide in from opposite sides, and on a choice the chosen button stays in place for one
    /// second longer than the other.
    /// </summary>
    class SmashWorldButtonManager
    {
        UITextButton DoSmashButton;
        UITextButton DoMercyButton;

        LerpHandler_Float lerperLeft;
        LerpHandler_Float LerperRight;

        float LeftTimer;
        float RightTimer;

        public SmashWorldButtonManager()
        {
            DoSmashButton = new UITextButton("SMASH RELIC!", 1f);
            DoSmashButton.vLocation.Y = 50;
            DoMercyButton = new UITextButton("SHOW MERCY!", 1f);
            DoMercyButton.vLocation.Y = 50;


            lerperLeft = new LerpHandler_Float();
            LerperRight = new LerpHandler_Float();

            lerperLeft.SetLerp(true, -1024, 0, 3f, false);
            LerperRight.SetLerp(true, 1024, 0, 3f, false);

        }

        public void UpdateSmashWorldButtonManager(float LerperValue,Vector2 JPlinthLoc,Vector2 SPlinthLoc,
            Player player,out bool DidSmash,out bool DidShowMercy,bool ShowingEvent,float DeltaTime)
        {

            // Clicks are tested against positions built from the lerp values before this frame's
            // lerp update. The Mercy position adds LerperValue, while the Smash position subtracts
            // it, which mirrors SkullPlinth's negated offset.
            DidShowMercy = DoMercyButton.IsClicked(player.player.touchinput, new Vector2(JPlinthLoc.X + LerperValue + lerperLeft.Value,JPlinthLoc.Y), 0, 0, false);
            DidSmash = DoSmashButton.IsClicked(player.player.touchinput, new Vector2(SPlinthLoc.X - LerperValue + LerperRight.Value, SPlinthLoc.Y), 0, 0, false);

            // A positive timer holds that side's lerp where it is until the timer runs down.
            if (RightTimer <= 0)
            {
                LerperRight.UpdateLerpHandler(DeltaTime);
            }
            else
            {
                RightTimer -= DeltaTime;
            }

            if (LeftTimer <= 0)
            {
                lerperLeft.UpdateLerpHandler(DeltaTime);
            }
            else
            {
                LeftTimer -= DeltaTime;
            }

            if (!ShowingEvent)
            {
                // Smash is checked first, so if both buttons are clicked on the same frame, Smash
                // wins. The unchosen side leaves right away, and the chosen one waits one second
                // before sliding out.
                if (DidSmash)
                {
                    lerperLeft.SetLerp(false, 0, -1024, 3f, false);
                    RightTimer = 1f;
                    LeftTimer = 0;
                    LerperRight.SetLerp(false, 0, 1024, 3f, false);
                }
                else if (DidShowMercy)
                {
                    lerperLeft.SetLerp(false, 0, -1024, 3f, false);
                    RightTimer = 0;
                    LeftTimer = 1f;
                    LerperRight.SetLerp(false, 0, 1024, 3f, false);


                }
            }
            else
            {
                // While an event is showing, both outputs are cleared, but the lerps still
                // advance.
                DidSmash = false;
                DidShowMercy = false;
            }
        }

        public void DrawSmashWorldButtonManager(SpriteBatch pointbatch, float LerperValue, Vector2 JPlinthLoc, Vector2 SPlinthLoc)
        {

            DoMercyButton.DrawButton(pointbatch, new Vector2(LerperValue + JPlinthLoc.X + lerperLeft.Value, JPlinthLoc.Y), 1f);
            DoSmashButton.DrawButton(pointbatch, new Vector2(SPlinthLoc.X - LerperValue + LerperRight.Value, SPlinthLoc.Y), 1f);
        }
    }
}

/*
 * Plays the nemesis battle sequence. On construction it applies the loot loss and picks the
 * monster. Each update then advances a timed state machine from Start to MonsterComing to
 * VikingsLaunching: Start tints sky, sea and water splashes toward (1, 0.5, 0.5) after 0.8 s, and
 * MonsterComing activates the HUD and launches the vikings once. The HUD's update decides when the
 * sequence ends; a screen fade then begins and the next game state is set to MenuSetUp.
 */
using FendeMex.PVPRaid.Oponent;
using FendeMex.BeachBattle.PVPBattleDisplay.ArmyBoatAndBattle;
using FendeMex.BeachBattle;
using SEngine;
using FendeMex.BeachBattle.PVPBattleDisplay.AttackHUD;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Boats;
using FendeMex.Weapons;
using FendeMex.Annalytics.gpgs;
using FendeMex.LootUsage;
using FendeMex.GenericUI;
using FendeMex.Network;
using FendeMex.Network.Messages.MessageTypes;
using Newtonsoft.Json;


namespace FendeMex.PVPRaid.BattleScreen.NemesisBattle
{
    class NemesisBattleManager
    {
        NemesisInventoryManager nemesisinventory;
        NemesisMonsterManager namesismonstermanager;
        NemesisBattleSTate battlestate;
        NemesisHUD nemesishud;
        float Timer;
        bool Exiting;
        bool LaunchedVikings;
       
        public NemesisBattleManager(Player player)
        {
            
            // Constructing the inventory manager at once deducts the stolen loot, queues the
            // result message and saves the player.
            this.nemesisinventory = new NemesisInventoryManager(player);
            this.namesismonstermanager = new NemesisMonsterManager((NemesisAvatarType)OponentManager.currentoponent.NemesisAvatarIndex);
            this.Exiting = false;
            this.battlestate = NemesisBattleSTate.Start;
            this.Timer = 0;
            this.nemesishud = new NemesisHUD();
            this.LaunchedVikings = false;
        }
        public void UpdateNemesisBattleManager(float DeltaTime, ArmyBoatAndBattleManager armyboatandbattlemanager, BeachEnvironmentManager beachenvironmentmanaer,Player player)
        {
            bool IsReadyToExit;
            if (this.battlestate == NemesisBattleSTate.Start)
            {
                this.Timer += DeltaTime;
                // The timer restarts at each state change, so MonsterComing's times are measured
                // from when that state began.
                if (this.Timer > 0.8f)
                {
                    beachenvironmentmanaer.beachsky.SetColours(true, 1f, 1f, 0.2f, 0.2f, 1, 0.2f, 0.2f);
                    Vector3 newcolour = new Vector3(1, 0.5f, 0.5f);
                    beachenvironmentmanaer.beach.seawatermanager.SetBeachColours(1f, newcolour);
                    this.battlestate = NemesisBattleSTate.MonsterComing;
                    armyboatandbattlemanager.boatmanager.watersplashManager.SetNewColour(new Color(newcolour), 1);
                    this.Timer = 0;
                }
            }
            if (this.battlestate == NemesisBattleSTate.MonsterComing)
            {
 
                this.Timer += DeltaTime;
                // Once past 0.2 s, Activate is called again on every frame this state lasts.
                if (this.Timer > 0.2f)
                {
                    this.nemesishud.Activate(this.nemesisinventory);
                }
                // LaunchedVikings makes the launch happen once, 1.1 s into this state, which is
                // about 1.9 s after the battle began.
                if (this.Timer > 1.1f && !this.LaunchedVikings)
                {
                    armyboatandbattlemanager.LaunchVikings();
                    this.LaunchedVikings = true;
                }
                if (this.Timer > 1.8f)
                {
                    // VikingsLaunching has no branch here, so only the shared updates below keep
                    // running.
                    this.battlestate = NemesisBattleSTate.VikingsLaunching;
                }
            }
            // These updates run in every state, so the colour changes set above keep animating.
            IsReadyToExit = this.nemesishud.UpdateNemesisHUD(DeltaTime,player);
            this.namesismonstermanager.UpdateNemesisMonsterManager(DeltaTime);
            beachenvironmentmanaer.beachsky.UpdateColours(DeltaTime);
            beachenvironmentmanaer.beach.seawatermanager.UpdateColours(DeltaTime);
            // Exiting makes sure the fade and the switch to MenuSetUp start only once, even if the
            // HUD keeps reporting ready.
            if (IsReadyToExit &&!Exiting)
            {
                this.Exiting = true;
                Game1.screenfade.BeginFade(true);
                Game1.nextgamestate = GameState.MenuSetUp;
            }
        
        }

        /// <summary>
        /// Draws the monster first and then the HUD's pre-draw pass, so the HUD layer ends up on
        /// top.
        /// </summary>
        public void PreDrawNemesisBattleManager(SpriteBatch pointspritebatch)
        {
            this.namesismonstermanager.DrawNemesisMonsterManager(pointspritebatch);
            this.nemesishud.PreDrawNemesisHUD(pointspritebatch);
        }
        public void DrawNemesisBattleManager(SpriteBatch pointspritebatch)
        {
            this.nemesishud.DrawNemesisHUD(pointspritebatch);
         
        }

    }


}

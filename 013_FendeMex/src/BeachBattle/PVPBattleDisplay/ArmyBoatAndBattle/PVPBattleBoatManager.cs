/*
 * Builds a PVP boat scene by pairing a boat-arrival manager with a water-splash manager that
 * follows the arrival's boat. The battle is started through StartPVPBattle, and the boat is then
 * advanced each frame by either the nemesis update or the docking update. Draw renders the boat
 * before its splash.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using SEngine;
using FendeMex.BeachBattle.BeachEnvironment;
using FendeMex.BeachBattle.EnvironmentData;
using FendeMex.Game.GameBoat.WaterSplash;
using FendeMex.Game.World.Data;
using FendeMex.TownMenu.RoutePicker;


namespace FendeMex.BeachBattle.PVPBattleDisplay.ArmyBoatAndBattle
{
    class PVPBattleBoatManager
    {
        public BoatArrivalManager boatarrivalmanager;
        public WaterSplashManager watersplashManager;

        public PVPBattleBoatManager(Player player)
        {
            boatarrivalmanager = new BoatArrivalManager(player);
            // The splash is attached to the boat owned by the arrival manager, so the arrival
            // manager has to be built first. The splash is forced to loop until the boat docks.
            watersplashManager = new WaterSplashManager(boatarrivalmanager.GetBoatFromArrival(), true);
            watersplashManager.ForceAnimation(WaterSplashManager.ANIM_TYPE.CONSTANT_LOOP);
        }

        public void StartPVPBattle(bool IsNemesis)
        {
            boatarrivalmanager.StartPVPBattle(IsNemesis);
        }


        public void UpdateNemesisBattleManager(float DeltaTime)
        {
            boatarrivalmanager.UpdateBoatArrival_NemesisBattle(DeltaTime);
        }

        public void UpdatePVPBattleBoatManager(float DeltaTime, out bool isBoatDocked)
        {
            // On every frame the arrival manager reports the boat as docked, the stopping
            // animation is requested again. The splash still updates afterwards so it can play
            // that stop.
            isBoatDocked = boatarrivalmanager.UpdateBoatArrivalManager(DeltaTime);
            if (isBoatDocked)
            {
                watersplashManager.PlayStoppingAnimation();
            }
            watersplashManager.UpdateWaterSplashManager(DeltaTime);

        }

        public void DrawPVPBattleBoatManager(SpriteBatch pointspritebatch)
        {
            boatarrivalmanager.DrawBoatArrivalManager(pointspritebatch);
             watersplashManager.DrawWaterSplashManager(pointspritebatch);
        }

    }
}

/*
 * Owns the Valhalla backdrop: sky, clouds, sun, mountains and floor. The pieces are static and are
 * built by the first VWorld constructed, so every later instance shares and keeps moving the same
 * objects. Updates move only the floor and the clouds, and drawing goes back to front.
 */
using System.Collections.Generic;

using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Vallhalla.ValhallaData;


namespace FendeMex.Vallhalla.ValhallaEnvironment
{
    class VWorld
    {

        static ValSky valsky;

        static List<GameObject> environmentpieces;

        static VSun vsun;

        static VCloudLayer vcloudlayer;

        static VMountains vmountains;

        static vFloor VFloor;


        public VWorld()
        {

            // Checking valsky alone guards the creation of all five pieces.
            if (valsky == null) 
            {
                valsky = new ValSky();
                vcloudlayer = new VCloudLayer();
                vsun = new VSun();
                vmountains = new VMountains();
                VFloor = new vFloor();
           
            }

        }


        public void UpdateVWorld(float DeltaTime)
        {
            VFloor.UpdatevFloor();
            vcloudlayer.UpdateVCloudLayer(DeltaTime);
        }


        public void DrawVWorld(SpriteBatch pointspritebatch)
        {
            // The draw order sets the layering: sky behind, then clouds, sun and mountains, with
            // the floor drawn last on top.
            valsky.DrawValSky(pointspritebatch);
            vcloudlayer.DrawVCloudLayer(pointspritebatch);
            vsun.DrawVSun(pointspritebatch);
            vmountains.DrawVMountains(pointspritebatch);
            VFloor.DrawvFloor(pointspritebatch);
        }

    }
}

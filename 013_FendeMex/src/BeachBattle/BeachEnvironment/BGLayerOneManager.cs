/*
 * Builds and draws the first background layer of the beach. The town-name constructor asks
 * BeachBGLayerOneData for a piece count and builds that many pieces from the same town name. The
 * parameterless constructor leaves the list empty, so drawing then does nothing.
 */
using System.Collections.Generic;
using FendeMex.BeachBattle.EnvironmentData;
namespace FendeMex.BeachBattle.BeachEnvironment
{
    class BGLayerOneManager
    {
        public List<BeachBGLayerOnePiece> layeronepieces;
        public BGLayerOneManager(FendeMex.Game.World.Data.TownName townname)
        {
            layeronepieces = new List<BeachBGLayerOnePiece>();
            // Random per construction, 5 to 9, whatever the town.
            int NumberOfLayerOneItems = BeachBGLayerOneData.GetNumberOfItemsForLayerOne(townname);
            for (int i = 0; i < NumberOfLayerOneItems; i++)
            {
                // The type and colour setup depends only on the town name, so every piece in one
                // manager gets the same type.
                BeachBGLayerOnePiece prefab = new BeachBGLayerOnePiece(townname);
                layeronepieces.Add(prefab);
            }
        }
        public BGLayerOneManager()
        {
            layeronepieces = new List<BeachBGLayerOnePiece>();
        }
        public void UpdateBGLayerOneManager(float DeltaTime)
        {
        }
        public void DrawBGLayerOneManager(Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatch)
        {
            foreach (BeachBGLayerOnePiece layerpiece in layeronepieces)
            {
                layerpiece.DrawLayerPiece(pointspritebatch);
            }
        }
    }
}

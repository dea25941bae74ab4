/*
 * Returns the sprite-sheet texture for one cosmetic slot of a host enemy vehicle. It takes the
 * same type and slot index as EnemyVehicleDrawRectData, so a slot's rectangle and its texture come
 * from matching calls. Only whale and serpent slots have textures; any other type or index yields
 * null.
 */
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior.NewBehaviors
{
    class EnemyVehicleTextureData
    {
        public static Texture2D GatherCosmeticTexture2D(ENEMY_VEHICLE_TYPE _ParentVehicleType, int index)
        {
            // Null stays the result for the seven types with empty cases.
            Texture2D temp = null;
            switch (_ParentVehicleType)
            {
                case ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_DRAGON:
                    break;
                case ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_PURPLE_DRAGON:
                    break;
                case ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_GRIFFIN:
                    break;
                case ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_KRAKEN_TENTACLE:
                    break;
                case ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_UNICORN:
                    break;
                // Whale slots 0 and 2 read WhaleFrames and slot 1 reads WhaleFrames2, the sheet
                // WhaleArmor also sets for itself.
                case ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_WHALE:
                    temp = WhaleCosmeticTexture(index);
                    break;
                case ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_SERPENT:
                    temp = SerpentCosmeticTexture(index);
                    break;
                case ENEMY_VEHICLE_TYPE.EV_ENEMY_VEHICLE_ICEGRIFFIN:
                    break;
                case ENEMY_VEHICLE_TYPE.EV_ENEMY_VEHICLE_FIREBONEDRAGON:
                    break;
            }
            return temp;
        }
        /// <summary>
        /// Any TextureID other than 0, 1 or 2 returns null.
        /// </summary>
        static Texture2D WhaleCosmeticTexture(int TextureID)
        {
            Texture2D temptexture = null;
            switch (TextureID)
            {
                case 0:
                    temptexture = AssetContainer.WhaleFrames;
                    break;
                case 1:
                    temptexture = AssetContainer.WhaleFrames2;
                    break;
                case 2:
                    temptexture = AssetContainer.WhaleFrames;
                    break;
            }
            return temptexture;
        }
        /// <summary>
        /// Both serpent fin slots share SerpentFrames; other IDs return null.
        /// </summary>
        static Texture2D SerpentCosmeticTexture(int TextureID)
        {
            Texture2D temptexture = null;
            switch (TextureID)
            {
                case 0:
                    temptexture = AssetContainer.SerpentFrames;
                    break;
                case 1:
                    temptexture = AssetContainer.SerpentFrames;
                    break;
            }
            return temptexture;
        }
    }
}

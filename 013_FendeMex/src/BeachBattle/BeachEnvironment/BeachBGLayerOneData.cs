/*
 * Derives layer-one background settings: a random piece count, and an object type and tint
 * computed from the town's integer value. The tint is a Vector3 that the colour switch fills in.
 */
using Microsoft.Xna.Framework;
using FendeMex.BeachBattle.EnvironmentData;
using FendeMex.Game.World.Data;
namespace FendeMex.BeachBattle.BeachEnvironment
{
    class BeachBGLayerOneData
    {
        internal static int GetNumberOfItemsForLayerOne(TownName townname)
        {
            // Random.Next excludes its upper bound, so this returns 5 to 9, and the town name is
            // not read.
            return Game1.Rnd.Next(5, 10);
        }

        internal static void SetUpBeahLayerOne(out BeachLayerOneObjecttype ObjectType, out Vector3 ObjectColour, TownName townname)
        {
            // Both out values must be assigned before returning. The zero colour stands unless Red
            // is picked, and the starting type and colour are always replaced by the branches
            // below.
            ObjectColour = Vector3.Zero;
            ObjectType = BeachLayerOneObjecttype.Tree01;
            BeachLayerOneColour TypeofObject = BeachLayerOneColour.Blue;
            // Towns below 20 cycle through type values 0 to 2 (town 7 gives 7 % 3 = 1). Later
            // towns take the value modulo 94, so town 25 gives 25.
            if ((int)townname < 20)
            {
                ObjectType = (BeachLayerOneObjecttype)((int)townname % 3);
            }
            else
            {
                ObjectType = (BeachLayerOneObjecttype)((int)townname % 94);
            }
            // Three bands pick the colour value: below 5 and from 15 up it alternates 0 and 1;
            // from 5 to 14 it cycles 0, 1, 2 (town 8 gives 8 % 3 = 2).
            if ((int)townname < 5)
            {
                TypeofObject = (BeachLayerOneColour)((int)townname % 2);
            }
            else if ((int)townname < 15)
            {
                TypeofObject = (BeachLayerOneColour)((int)townname % 3);
            }
            else
            {
                TypeofObject = (BeachLayerOneColour)((int)townname % 2);

            }

            // Only Red sets a colour. Blue and everything else leave it at zero.
            switch (TypeofObject)
            {
                case BeachLayerOneColour.Blue:
                    {
                        break;
                    }
                case BeachLayerOneColour.Red:
                    {

                        ObjectColour = new Vector3(1, 0.3f, 0.3f);
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }
    }
}

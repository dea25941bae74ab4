/*
 * Lazily creates one shared instance through GetInstance. PostToWall only records the requested
 * post kind, and OnShareComplete writes the most recent kind to the console.
 */
using System;


namespace FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex
{
    class VikingFacebookWallPoster
    {
        /// <summary>
        /// Created on the first GetInstance call and reused afterwards.
        /// </summary>
        static VikingFacebookWallPoster self;

        VikingFacebookStaticWallPostKind mostRecentPostKind;

        internal static VikingFacebookWallPoster GetInstance()
        {
            if (self == null)
            {
                self = new VikingFacebookWallPoster();
            }
            return self;
        }

        internal void PostToWall(VikingFacebookStaticWallPostKind _kind)
        {
            this.mostRecentPostKind = _kind;
        }


        void OnShareComplete()
        {
            Console.WriteLine("done sharing on facebook wall, kind: " + mostRecentPostKind);
        }
    }
}

/*
 * Lookup tables for the options-menu owl buttons. They give where each button rests in world
 * space, and which UI sheet rectangle and beak offset it uses. OwlButton calls both methods at
 * construction, and EmailOwl repeats the Support rectangle and beak offset itself.
 */
using SEngine;
using Microsoft.Xna.Framework;

namespace FendeMex.TownMenu.Options.owls
{
    class ButtonData
    {
        internal static Vector2 GetOwlTargetLocation(OwlButtonType buttontype)
        {
            // A position is the options screen origin plus a fixed per-type offset. Only
            // SkipToTownFromValhalla starts from world zero instead. For example, Support rests at
            // origin + (-350, -100).
            Vector2 ScreenOrigin = World.ScreenOriginData.GetScreenOriginForThisScreenType(MenuState.Options);

           

            if (buttontype == OwlButtonType.SkipToTownFromValhalla)
            {
                ScreenOrigin = Vector2.Zero;
            }

            // Types with no case here, such as None or SignInScreen_New, get the bare origin with
            // no offset added.
            switch (buttontype)
            {
                case OwlButtonType.Selvanex:
                    ScreenOrigin += new Vector2(-250, -300);
                    break;
                case OwlButtonType.Facebook:
                    ScreenOrigin += new Vector2(-50, -300);
                    break;
                case OwlButtonType.CloudSave:
                    ScreenOrigin += new Vector2(-40, -300);
                    break;
                case OwlButtonType.Credits:
                    ScreenOrigin += new Vector2(-150, -100);
                    break;
                case OwlButtonType.SoundOptions:
                    ScreenOrigin += new Vector2(50, -100);
                    break;
                case OwlButtonType.Support:
                    ScreenOrigin += new Vector2(-350, -100);
                    break;
                case OwlButtonType.Leaderboards:
                    // This evaluates to (230, -110).
                    ScreenOrigin += new Vector2(1024 - 794, -110);
                    break;
                case OwlButtonType.SkipToTownFromValhalla:
                    ScreenOrigin += new Vector2(300, -250);
                    break;
                case OwlButtonType.Achievements:
                    ScreenOrigin += new Vector2(140, - 320);
                    break;
            }

            return ScreenOrigin;
        }

        /// <summary>
        /// Returns the sprite rectangle and writes, through OffsetToBeak, where the small owl is
        /// drawn relative to the sprite's screen position. The offset is a sprite pixel column
        /// times PixelScale, for example 15 * PixelScale for Facebook.
        /// </summary>
        internal static Rectangle GetButtonRect(OwlButtonType buttontype, ref Vector2 OffsetToBeak, Player player)
        {
            // Reset first, so any type without a case gets a zero offset.
            OffsetToBeak = new Vector2(0, 0);

            // The white pixel rectangle is the fallback, so an unlisted type draws as that
            // rectangle.
            Rectangle ret = Game1.WHitePixelRect;

            switch(buttontype)
            {
                case OwlButtonType.Selvanex:

                    Spring.Comms.SocialType temp = Spring.Comms.SocialType.Selvanex;

                    bool HasSelvanex;
                    // Only the out flag is used here; the identifier string is thrown away.
                    player.socialData.GetThisUID(temp, out HasSelvanex);

                    if (HasSelvanex)
                    {
                        ret = new Rectangle(365, 42, 29, 38);

                        OffsetToBeak = new Vector2(15 * SceneData.PixelScale, 0);
                    }
                    else
                    {
                        ret = new Rectangle(395, 42, 29 , 39);

                        OffsetToBeak = new Vector2(15 * SceneData.PixelScale, 0);



                        
                    }

                    ret = new Rectangle(144, 701, 29, 39);

                    
                    break;
                case OwlButtonType.Facebook:
                    ret = new Rectangle(144, 701, 29, 39);

                    OffsetToBeak = new Vector2(15 * SceneData.PixelScale, 0);
                    break;
                case OwlButtonType.CloudSave:
                    ret = new Rectangle(377, 82, 39, 44);

                    OffsetToBeak = new Vector2(20 * SceneData.PixelScale, 0);
                    break;
                case OwlButtonType.Credits:
                    ret = new Rectangle(271, 43, 32, 41);

                    OffsetToBeak = new Vector2(16 * SceneData.PixelScale, 0);
                    break;
                case OwlButtonType.SoundOptions:

                    ret = new Rectangle(335, 42, 29, 44);
                    OffsetToBeak = new Vector2(11 * SceneData.PixelScale, 0);
                    break;
                case OwlButtonType.Support:
                    ret = new Rectangle(304, 43, 30, 44);
                    OffsetToBeak = new Vector2(11 * SceneData.PixelScale, 0);
                    break;
                case OwlButtonType.Leaderboards:
                    // Most beak offsets sit at about half the sprite width (25 of 50 here), while
                    // SoundOptions and Support use 11.
                    ret = new Rectangle(326, 88, 50, 50);
                    OffsetToBeak = new Vector2(25 * SceneData.PixelScale, 0);
                    break;


                case OwlButtonType.SkipToTownFromValhalla:
                    ret = new Rectangle(626, 237, 50, 49);
                    OffsetToBeak = new Vector2(26 * SceneData.PixelScale, 0);
                    break;
                case OwlButtonType.Achievements:
                    ret = new Rectangle(474, 0, 47, 46);
                    OffsetToBeak = new Vector2(24 * SceneData.PixelScale, 0);
                    break;
            }


            return ret;
        }
    }
}

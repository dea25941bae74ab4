/*
 * Shows a single-paragraph message box with a heading and the squirrel avatar. The box is
 * positioned vertically by a float lerp configured between -768 and 0. Update and draw both place
 * the container at the lerped height, so the box moves as the lerp advances.
 */
using System.Collections.Generic;
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.TownMenu.MessageDisplay;
using FendeMex.GenericUI;

using FendeMex.Game.SocialGameStatus.AddFriends.WaitingForVikingsIDDisplay;

namespace FendeMex.Game.SocialGameStatus.AddFriends.AddFriendsMessage
{
    class VikingFriendIDRequestMessageHandler
    {
        LerpHandler_Float lerper;
        GFXContainer gfxcontainer;
        float Timer;
        
        public VikingFriendIDRequestMessageHandler( string TextToeDisplay,string Heading)
        {

            List<string> Text = new List<string>();
            Text.Add(TextToeDisplay);
            // The one string is wrapped in a list because the container takes a list of text
            // lines.
            gfxcontainer = new GFXContainer(Heading, Text, MessageAvater.Squirrel); 
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, -768f, 0, 3, false);
            
        }

        public bool UpdateUpdateMessageHandler(float DeltaTime,Player player)
        {
            lerper.UpdateLerpHandler(DeltaTime);
            bool WhichOptionIsPicked = false;
            // The picked-option flag is thrown away, so the caller only learns whether the
            // container reports that its hide has completed.
            bool CompletedHide = gfxcontainer.UpdateGFXContainer(DeltaTime, player, new Vector2(0, lerper.Value), null, false, ref WhichOptionIsPicked);
            return CompletedHide;
        }
        public void DrawUpdateMessageHandler(SpriteBatch pointspritebatch,Vector2 Offset)
        {
            // The caller's offset is added on top of the lerped height, so the message scrolls
            // with whatever screen is hosting it.
            gfxcontainer.DrawGFXContainer(pointspritebatch, new Vector2(0, lerper.Value) + Offset,false,null);
        }
    }
}

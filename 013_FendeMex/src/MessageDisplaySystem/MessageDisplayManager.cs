/*
 * Runs the screen that shows the most important pending message. The constructor moves the camera
 * to the CampFire screen origin, cancels coin explosions, takes the top message from
 * PendingMessages, and builds a speaking character and a button and event manager for it. Each
 * update advances the world, then the character, then the button manager, which receives the
 * character so it can read its progress. Drawing follows the same order, so the world sits under
 * the character and the buttons.
 */
using FendeMex.Network;
using FendeMex.PVPRaid;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.TownMenu.World;
using Microsoft.Xna.Framework;
using static SEngine.BObject;

namespace FendeMex.MessageDisplaySystem
{
	class MessageDisplayManager
	{
		messageDisplayCharacter messageguy;
		MessageButtonAndEventManager messgebuttonevents;

		public MessageDisplayManager()
		{

			Vector3 v = Sengine.TargetWorldOriginandScale;
			Vector2 newlocation = ScreenOriginData.GetScreenOriginForThisScreenType(TownMenu.MenuState.CampFire);
			SEngine.CameraManager.HardSetCameraPosition(new Vector3(newlocation.X, newlocation.Y, 1f), false);

			//clear the explosion managers
			FendeMex.ExplodingFrontParticles.ExplodingCoinsManager.instance.CancelAll();
			
			//get the message to show to display 
			MessageBase message = PendingMessages.GetMostImportantMessage();
			// GetMostImportantMessage returns null when the list is empty, and reading
			// Message_DisplayTextForUser from null throws, so at least one message must be
			// pending.
			messageguy = new messageDisplayCharacter(message.Message_DisplayTextForUser);
			messgebuttonevents = new MessageButtonAndEventManager(message);
		}

		public void UpdateMessageDisplayManager(float DeltaTime, Player player)
		{
			TownMenu.MenuManager.worldmanager.UpdateWorldManager(DeltaTime, player);
			messageguy.UpdatemessageDisplayCharacter(DeltaTime, player);
			messgebuttonevents.UpdateMessageButtonAndEventManager(messageguy, player);
		}

		public void DrawMessageDisplayManager(SpriteBatch pointspritebatch)
		{
			TownMenu.MenuManager.worldmanager.DrawWorldManager(pointspritebatch, Vector2.Zero);
			messageguy.DrawmessageDisplayCharacter(pointspritebatch);
			messgebuttonevents.DrawMessageButtonAndEventManager(pointspritebatch);
		}
	}
}

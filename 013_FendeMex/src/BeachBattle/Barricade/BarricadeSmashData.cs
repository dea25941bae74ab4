/*
 * Returns the smash count for a town and wave: a base from the town index (100 below 3, 150 for 3
 * and 4, 250 below 10, 500 below 15, 1000 below 20, otherwise 2000) plus 2000 per wave. For
 * example, town 7 in wave 1 gives 2250.
 */
namespace FendeMex.BeachBattle.Barricade
{
	class BarricadeSmashData
	{
		internal static int GetDefaultBarricadeSmashCounter(Game.World.Data.TownName townname,int Wave)
		{
			int amountOfObstructions = 0;
			int currentarea=(int)townname;
			amountOfObstructions= currentarea+4;

			if(currentarea<5)
			{
				if(currentarea<3)
				{
					amountOfObstructions=100;
				}
				else
				{
					amountOfObstructions=150;
				}
			}
			else if(currentarea<10)
			{
				amountOfObstructions=250;
			}
			else if(currentarea<15)
			{
				amountOfObstructions=500;

			}
			else if(currentarea<20)
			{
				amountOfObstructions=1000;
			}
			else
			{
				amountOfObstructions=2000;
			}

			amountOfObstructions+=2000*Wave;

			return amountOfObstructions;

		
		}
	}
}

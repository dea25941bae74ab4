/*
 * Holds one player's input objects and refreshes them each frame. The player number and the
 * controller being read are stored separately, so the controller can be swapped without changing
 * the player number.
 */
using Microsoft.Xna.Framework;
using SEngine.Input;

namespace SEngine.Player
{
    public class Player
    {
        public int PlayerIndex;
        PlayerIndex XnaIndex;

        public GenericInput genericinput;
        public TouchInput touchinput;
        public InputMap inputmap;

        public static TouchInput TouchInputRef;

        public Player(int PlayerID, bool UseMobileButtons = true, bool UseController = true)
        {
            PlayerIndex = PlayerID;
            XnaIndex = (PlayerIndex)PlayerID;
            touchinput = new TouchInput();
            genericinput = new GenericInput(UseMobileButtons);
            inputmap = new InputMap();
        }

        /// <summary>
        /// Changes which controller this player reads from, for co-op where a player joins on another controller
        /// </summary>
        public void SetPlayerIndexForController(int NewPlayerID)
        {
            this.XnaIndex = (PlayerIndex)NewPlayerID;
        }

        /// <summary>
        /// Gets which controller this player reads from
        /// </summary>
        public PlayerIndex GetPlayerIndexForController()
        {
            return XnaIndex;
        }

        public void UpdatePlayer(float DeltaTime)
        {
            // Only player 0 reads the mouse and touch and publishes its touch input through the
            // static TouchInputRef, so this shared state updates once per frame.
            if (PlayerIndex == 0)
            {
                MouseStatus.SetMouse(Microsoft.Xna.Framework.Input.Mouse.GetState());
                touchinput.SetTouchInput(DeltaTime);
                TouchInputRef = touchinput;
            }

            // Reads whichever controller XnaIndex currently names. The input map is built
            // afterwards, from this frame's fresh state.
            genericinput.UpdateGenericInput(XnaIndex);
            inputmap.SetUp(genericinput);
        }
    }
}

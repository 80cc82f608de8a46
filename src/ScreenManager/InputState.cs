/*
 * Keeps two snapshots of input for four player slots, so that a press counts only on the frame it
 * begins. Update must run once a frame before any query. It moves the current states into the
 * last-frame arrays, then reads new ones. IsNewKeyPress and IsNewButtonPress compare the two
 * snapshots for one player or for any, and the menu checks pair a key with a stick direction.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace InsanityX
{
    /// <summary>
    /// The keyboard and pads of the four players, this frame and the last one.
    /// </summary>
    public class InputState
    {
        const int MaxInputs = 4;

        public readonly KeyboardState[] CurrentKeyboardStates = new KeyboardState[MaxInputs];
        public readonly GamePadState[] CurrentGamePadStates = new GamePadState[MaxInputs];

        readonly KeyboardState[] lastKeyboardStates = new KeyboardState[MaxInputs];
        readonly GamePadState[] lastGamePadStates = new GamePadState[MaxInputs];

        /// <summary>
        /// Every slot gets the same Keyboard.GetState() snapshot, so a keyboard press shows up for
        /// all four players at once; only the pad states differ by slot.
        /// </summary>
        public void Update()
        {
            for (int i = 0; i < MaxInputs; i++)
            {
                lastKeyboardStates[i] = CurrentKeyboardStates[i];
                lastGamePadStates[i] = CurrentGamePadStates[i];

                CurrentKeyboardStates[i] = Keyboard.GetState();
                CurrentGamePadStates[i] = GamePad.GetState((PlayerIndex)i);
            }
        }

        // A key down now and up the frame before; a null player means any of the four.
        public bool IsNewKeyPress(Keys key, PlayerIndex? controllingPlayer, out PlayerIndex playerIndex)
        {
            // With no controlling player, the scan stops at the first slot that matches. All slots
            // share the keyboard, so a new key press then always reports PlayerIndex.One.
            for (int i = 0; i < MaxInputs; i++)
            {
                playerIndex = (PlayerIndex)i;
                if (controllingPlayer.HasValue && controllingPlayer.Value != playerIndex)
                    continue;

                if (CurrentKeyboardStates[i].IsKeyDown(key) && lastKeyboardStates[i].IsKeyUp(key))
                    return true;
            }

            // When nothing was pressed, the out value still names a player: the controlling one,
            // or One.
            playerIndex = controllingPlayer ?? PlayerIndex.One;
            return false;
        }

        public bool IsNewButtonPress(Buttons button, PlayerIndex? controllingPlayer, out PlayerIndex playerIndex)
        {
            for (int i = 0; i < MaxInputs; i++)
            {
                playerIndex = (PlayerIndex)i;
                if (controllingPlayer.HasValue && controllingPlayer.Value != playerIndex)
                    continue;

                if (CurrentGamePadStates[i].IsButtonDown(button) && lastGamePadStates[i].IsButtonUp(button))
                    return true;
            }

            playerIndex = controllingPlayer ?? PlayerIndex.One;
            return false;
        }

        public bool IsMenuLeft(PlayerIndex? controllingPlayer, out PlayerIndex playerIndex)
        {
            // If the key check fails, the stick check runs and writes playerIndex again.
            return IsNewKeyPress(Keys.Left, controllingPlayer, out playerIndex) ||
                   IsNewButtonPress(Buttons.LeftThumbstickLeft, controllingPlayer, out playerIndex);
        }

        public bool IsMenuRight(PlayerIndex? controllingPlayer, out PlayerIndex playerIndex)
        {
            return IsNewKeyPress(Keys.Right, controllingPlayer, out playerIndex) ||
                   IsNewButtonPress(Buttons.LeftThumbstickRight, controllingPlayer, out playerIndex);
        }
    }
}

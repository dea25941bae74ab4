using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;

namespace SEngine.Input
{
    /// <summary>
    /// Touch state in reference-resolution space. Tap and release arrays hold one slot per finger;
    /// a slot without a tap or release this frame holds (-10000, -10000).
    /// </summary>
    public class TouchInput
    {
        const int MaxTouches = 4;
        const float SwipeDistance = 100f;
        static readonly Vector2 NoTouch = new Vector2(-10000, -10000);

        public Vector2[] MultiTouchTapArray = new Vector2[MaxTouches];
        public Vector2[] ReleaseTapArray = new Vector2[MaxTouches];
        public Vector2[] MultiTouchTouchLocations = new Vector2[MaxTouches];

        public Vector2 TouchLocation = NoTouch;
        public Vector2 TouchStartLocation = NoTouch;

        public bool DragActive;
        public Vector2 DragVector;
        public Vector2 DragVectorThisFrame;

        public bool SwipeLeft, SwipeRight;
        public bool RegisterSwipesOnReleaseOnly;
        /// <summary>
        /// Drops the next release, so the tap that closes one screen is not seen by the screen under it.
        /// </summary>
        public bool CancelNextTapRelease;

        public TouchInput()
        {
            EmptyTouchInput(true);
        }

        public void SetTouchInput(float DeltaTime)
        {
            EmptyTouchInput(true);
            SwipeLeft = false;
            SwipeRight = false;
            DragVectorThisFrame = Vector2.Zero;

            TouchCollection touches = TouchPanel.GetState();
            // With no finger on the panel, the left mouse button is the first finger.
            TouchLocationState mouse = MouseStatus.LMouseClicked ? TouchLocationState.Pressed : MouseStatus.LMouseHeld ? TouchLocationState.Moved
                : MouseStatus.LMouseReleased ? TouchLocationState.Released : TouchLocationState.Invalid;
            if (touches.Count == 0 && mouse != TouchLocationState.Invalid)
                touches = new TouchCollection(new[] { new TouchLocation(0, mouse, new Vector2(MouseStatus.mousestatus.X, MouseStatus.mousestatus.Y)) });
            bool touching = false;
            for (int i = 0; i < touches.Count && i < MaxTouches; i++)
            {
                Vector2 pos = touches[i].Position / Game1.ScreenResolution * Sengine.ReferenceScreenRes;
                switch (touches[i].State)
                {
                    case TouchLocationState.Pressed:
                        MultiTouchTapArray[i] = pos;
                        MultiTouchTouchLocations[i] = pos;
                        break;
                    case TouchLocationState.Moved:
                        MultiTouchTouchLocations[i] = pos;
                        break;
                    case TouchLocationState.Released:
                        if (CancelNextTapRelease)
                            CancelNextTapRelease = false;
                        else
                            ReleaseTapArray[i] = pos;
                        break;
                }
                if (i > 0 || touches[i].State == TouchLocationState.Released || touches[i].State == TouchLocationState.Invalid)
                    continue;

                touching = true;
                if (touches[i].State == TouchLocationState.Pressed || TouchLocation == NoTouch)
                {
                    TouchStartLocation = pos;
                    TouchLocation = pos;
                    DragVector = Vector2.Zero;
                }
                DragVectorThisFrame = pos - TouchLocation;
                TouchLocation = pos;
                DragVector = TouchLocation - TouchStartLocation;
                // A touch becomes a drag once it has moved; a plain tap stays a tap.
                DragActive |= DragVector != Vector2.Zero;
                if (!RegisterSwipesOnReleaseOnly)
                    SetSwipe();
            }

            if (!touching)
                TouchLocation = NoTouch;
            if (!touching && DragActive)
            {
                DragActive = false;
                if (RegisterSwipesOnReleaseOnly)
                    SetSwipe();
                DragVector = Vector2.Zero;
            }
        }

        void SetSwipe()
        {
            SwipeLeft = DragVector.X < -SwipeDistance;
            SwipeRight = DragVector.X > SwipeDistance;
        }

        /// <summary>
        /// Clears this frame's taps and releases; with AlsoClearHeldTouches the held touch locations too.
        /// </summary>
        public void EmptyTouchInput(bool AlsoClearHeldTouches = false)
        {
            for (int i = 0; i < MaxTouches; i++)
            {
                MultiTouchTapArray[i] = NoTouch;
                ReleaseTapArray[i] = NoTouch;
                if (AlsoClearHeldTouches)
                    MultiTouchTouchLocations[i] = NoTouch;
            }
        }
    }
}

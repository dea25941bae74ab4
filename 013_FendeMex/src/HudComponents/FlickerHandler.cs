/*
 * Blinks a visibility flag for a set time. Flicker restarts the countdown with the flag shown.
 * Each Update then subtracts the frame time, toggles the flag once per interval, and settles on
 * the end visibility.
 */
namespace FendeMex.HudComponents
{
    class FlickerHandler
    {
        private float fMaxDuration = 1;
        private float fDuration = 0;
        private float fElapsed = 0;
        private float fInterval = 0;
        private bool visible = false;
        private bool endVisiblity = false;

        public float progress = 0;

        public FlickerHandler(bool initialVisibility = false)
        {
            visible = endVisiblity = initialVisibility;
        }

        public void Flicker(float duration, float interval = 0.04f, bool _endVisibility = false)
        {
            fMaxDuration = fDuration = duration;
            fInterval = interval;
            fElapsed = 0;
            endVisiblity = _endVisibility;
            visible = true;
        }

        public bool Visible { get { return visible; } }
        public bool IsRunning { get { return fDuration > 0; } }

        public void Update(float DeltaTime)
        {
            fDuration -= DeltaTime;

            if (fDuration < 0)
                fDuration = 0;

            // Fraction of the flicker that has elapsed: with a duration of 2 and 0.5 left, (2 -
            // 0.5) / 2 = 0.75.
            progress = (fMaxDuration - fDuration)/fMaxDuration;

            if (fDuration <= 0)            
                visible = endVisiblity;            
            else
            {
                fElapsed += DeltaTime;
                if (fElapsed > fInterval)
                {
                    visible = !visible;
                    // Subtracting keeps the remainder: at interval 0.04 and steps of 0.016, the
                    // third step reaches 0.048, toggles, and carries 0.008 forward.
                    fElapsed -= fInterval;
                }
            }            
        }
    }
}

using Microsoft.Xna.Framework;

namespace SEngine.Objects
{
    /// <summary>
    /// Two sine waves, one per axis, each with its own speed (cycles a second) and size.
    /// </summary>
    public class DualSinOscillator
    {
        public Vector2 CurrentOffset;

        float SpeedX, SpeedY, TimeX, TimeY;
        Vector2 Size;

        public DualSinOscillator(float SpeedX, float SpeedY, float SizeX, float SizeY)
        {
            this.SpeedX = SpeedX;
            this.SpeedY = SpeedY;
            Size = new Vector2(SizeX, SizeY);
        }

        public void UpdateDualSinOscillator(float DeltaTime)
        {
            CurrentOffset = new Vector2(SinOscillator.OscillateWithSin(ref TimeX, SpeedX, DeltaTime), SinOscillator.OscillateWithSin(ref TimeY, SpeedY, DeltaTime)) * Size;
        }
    }
}

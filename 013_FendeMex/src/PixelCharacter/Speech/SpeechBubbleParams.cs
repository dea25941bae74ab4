using Microsoft.Xna.Framework;

namespace PixelCharacter.Speech
{
    /// <summary>
    /// The nine-slice pieces of a speech bubble on its sheet, with the two tails. Corners keep
    /// their size, edges and centre stretch to the text.
    /// </summary>
    public class SpeechBubbleParams
    {
        public Rectangle topleft, topright, bottomleft, bottomright;
        public Rectangle topmiddle, bottommiddle, left, right, centercenter;
        public Rectangle bottomleftPointer, bottomrightPointer;
        public float scale;
        public Vector2 origin;

        public SpeechBubbleParams(Rectangle topleft, Rectangle topright, Rectangle bottomleft, Rectangle bottomright,
            Rectangle topmiddle, Rectangle bottommiddle, Rectangle left, Rectangle right, Rectangle centercenter,
            Rectangle bottomleftPointer, Rectangle bottomrightPointer, float scale, Vector2 origin)
        {
            this.topleft = topleft; this.topright = topright; this.bottomleft = bottomleft; this.bottomright = bottomright;
            this.topmiddle = topmiddle; this.bottommiddle = bottommiddle; this.left = left; this.right = right;
            this.centercenter = centercenter;
            this.bottomleftPointer = bottomleftPointer; this.bottomrightPointer = bottomrightPointer;
            this.scale = scale;
            this.origin = origin;
        }
    }
}

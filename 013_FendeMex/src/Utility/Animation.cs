/*
 * Holds a sprite animation's description: the first frame rectangle, the sequence of frame indexes
 * to play, the seconds per frame and whether it loops.
 */
using Microsoft.Xna.Framework;

namespace FendeMex.Utility
{
    public class Animation
    {
        public string name;
        public Rectangle firstRect;
        public int maxFrames;
        public int[] frames;
        public float frameInterval;
        public bool loop;

        public Animation(string _name, Rectangle _firstRect, int _maxFrames, int _fps, bool _loop)
        {
            name = _name;
            firstRect = _firstRect;
            maxFrames = _maxFrames;

            // Builds the default sequence 0..n-1, e.g. 4 frames give {0,1,2,3}.
            frames = new int[_maxFrames];
            for (int i = 0; i < _maxFrames; i++)
                frames[i] = i;

            // Setting animation & control vars.
            frameInterval = 1.0f / _fps;
            loop = _loop;

        }
        public Animation(string _name, Rectangle _firstRect, int[] _frames, int _fps, bool _loop)
        {
            name = _name;
            firstRect = _firstRect;
            maxFrames = _frames.Length;

            // Setting animation & control vars.
            frameInterval = 1.0f / _fps;
            loop = _loop;

            // The caller's array is kept by reference, so later changes to it alter this
            // animation.
            frames = _frames;
        }
    }
}

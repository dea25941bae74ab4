using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Utility;
using SEngine;

namespace FendeMex
{
    /// <summary>
    /// A GameObject with named clips: each clip is a row of frames (one texel apart on the sheet)
    /// from a first-frame rectangle, played at frames a second, looping or once. A clip played once
    /// holds its last frame and calls the complete callback with its name.
    /// </summary>
    class AnimatedGameObjectExt : GameObject
    {
        class Clip
        {
            public Rectangle First;
            public int[] Frames;
            public float FrameRate;
            public bool Loop;
        }

        Dictionary<string, Clip> clips = new Dictionary<string, Clip>();
        Clip current;
        string currentName;
        int index;
        float timer, speed = 1;
        bool finished;
        ANIMATION_CALLBACK onComplete;

        public void AddAnimation(string Name, Rectangle FirstFrame, int FrameCount, int FrameRate, bool Loop)
        {
            int[] frames = new int[FrameCount];
            for (int i = 0; i < FrameCount; i++)
                frames[i] = i;
            AddAnimation(Name, FirstFrame, frames, FrameRate, Loop);
        }

        public void AddAnimation(string Name, Rectangle FirstFrame, int[] Frames, int FrameRate, bool Loop)
        {
            clips[Name] = new Clip { First = FirstFrame, Frames = Frames, FrameRate = FrameRate, Loop = Loop };
        }

        public void SetAnimationCompleteCallback(ANIMATION_CALLBACK callback)
        {
            onComplete = callback;
        }

        public void Play(string Name, int StartFrame, float Speed = 1)
        {
            current = clips[Name];
            currentName = Name;
            index = StartFrame;
            speed = Speed;
            timer = 0;
            finished = false;
            SetFrameRectangle();
        }

        public void UpdateAnimatedObject(float DeltaTime)
        {
            if (current == null || finished)
                return;
            timer += DeltaTime * speed * current.FrameRate;
            while (timer >= 1 && !finished)
            {
                timer -= 1;
                if (index + 1 < current.Frames.Length)
                    index++;
                else if (current.Loop)
                    index = 0;
                else
                {
                    finished = true;
                    SetFrameRectangle();
                    // The callback may Play the next clip, so nothing after it touches the frame.
                    if (onComplete != null)
                        onComplete(currentName);
                    return;
                }
            }
            SetFrameRectangle();
        }

        void SetFrameRectangle()
        {
            if (current == null)
                return;
            DrawRect = current.First;
            DrawRect.X += current.Frames[index] * (current.First.Width + 1);
        }

        public void WorldOffsetDraw(SpriteBatch spritebatch, Texture2D SpriteSheet)
        {
            WorldOffsetDraw(spritebatch, SpriteSheet, fAlpha);
        }
    }
}

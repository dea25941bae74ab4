/*
 * Builds one UniluminatedQueueFrame per special-queue slot (MaximumQueuLength of them), passes
 * each its slot index, and places them all relative to one BasePosition. GetPositin returns a
 * slot's position as its frame location plus BasePosition, and drawing adds the caller's Offset on
 * top so the whole queue shifts together. An index outside 0 to MaximumQueuLength - 1 throws.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace FendeMex.LandBattles.SpecialAttack.SpecialQueue
{
    class QueuPositionContainer
    {
        List<UniluminatedQueueFrame> frames;

        Vector2 BasePosition;

        public QueuPositionContainer() : base()
        {
            frames = new List<UniluminatedQueueFrame>();
            for (int i = 0; i < SpecialAttackManager.MaximumQueuLength; i++)
            {
                UniluminatedQueueFrame uniluminatedQueueFrame = new UniluminatedQueueFrame(i);
                frames.Add(uniluminatedQueueFrame);
            }
            BasePosition = new Vector2(460, 620);
        }

        public Vector2 GetPositin(int ItemIndex)
        {
            return frames[ItemIndex].vLocation + BasePosition;
        }

        public void DrawQueuPositionContainer(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            for (int i = 0; i < frames.Count; i++)
            {
                frames[i].DrawUniluminatedQueueFrame(pointspritebatch, BasePosition + Offset);
            }
        }
    }
}

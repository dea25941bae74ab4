using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using PixelCharacter.Costumes;

namespace PixelCharacter
{
    /// <summary>
    /// Dresses a skeleton at random from a costume: each piece wears one of its looks, so no two
    /// villagers need be alike.
    /// </summary>
    public class CharacterGenerator
    {
        /// <summary>
        /// Only the pieces that hang from RootPiece are dressed; a piece with no look in the
        /// costume is left bare but still carries the pieces hung on it.
        /// </summary>
        public static Character GetFullRandomCharacter(Random rnd, CostumeData costume, SkeletonData skeleton, string RootPiece, float scale, bool WillWorldOffsetDraw)
        {
            int root = skeleton.GetPieceIndex(RootPiece);
            if (root == -1)
            {
                throw new ArgumentException("The skeleton has no piece " + RootPiece);
            }

            int count = skeleton.PieceNames.Count;
            Rectangle[] looks = new Rectangle[count];
            Vector2[] origins = new Vector2[count];
            bool[] drawn = new bool[count];
            for (int i = 0; i < count; i++)
            {
                List<Rectangle> choice;
                if (HangsFrom(skeleton, i, root) && costume.Looks.TryGetValue(skeleton.PieceNames[i], out choice))
                {
                    int pick = rnd.Next(0, choice.Count);
                    looks[i] = choice[pick];
                    origins[i] = costume.Origins[skeleton.PieceNames[i]][pick];
                    drawn[i] = true;
                }
            }

            //walk speed 8 to 12, frames a fifth either side of the skeleton's pace
            float WalkSpeed = 8f + (float)rnd.NextDouble() * 4f;
            float AnimationSpeed = 0.8f + (float)rnd.NextDouble() * 0.4f;
            return new Character(skeleton, looks, origins, drawn, rnd, scale, WalkSpeed, AnimationSpeed, WillWorldOffsetDraw);
        }

        static bool HangsFrom(SkeletonData skeleton, int piece, int root)
        {
            while (piece != -1 && piece != root)
            {
                piece = skeleton.Parents[piece];
            }
            return piece == root;
        }
    }
}

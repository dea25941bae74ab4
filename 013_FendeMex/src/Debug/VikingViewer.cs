/*
 * Fills the screen with a grid of randomly chosen viking characters for viewing. The constructor
 * measures one random viking and sizes the grid from it. It then creates a fresh random viking for
 * every cell, places each on regular spacing, and centres each row on the reference screen width.
 * Update and draw walk the same row and column counts that built the grid.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Collections.Generic;
using System.Linq;


namespace FendeMex.Debug
{
    class VikingViewer
    {
        /// <summary>
        /// First cell before centring: half a character width plus the horizontal gap across, and
        /// one character height plus the vertical gap down.
        /// </summary>
        Vector2 firstTopLeftPosition;

        float charWidth;
        float charHeight;

        int numOfCharsHorizontal;
        int numOfCharsVertical;

        int horizontalSpaceBetweenCharacters = 6;
        int verticalSpaceBetweenCharacters = 16;

        float vikingScale = 4;

        PixelCharacter.Character character;

        List<PixelCharacter.Character> singleGrid;
        List<List<PixelCharacter.Character>> fullGrid;

        public VikingViewer()
        {
            character = VikingCharacters.GetViking.GetRandomViking(vikingScale, false);

            firstTopLeftPosition = new Vector2(
                (character.GetMaxWidth() * 0.5f) + horizontalSpaceBetweenCharacters,
                (character.GetHeightOfCharacter() + verticalSpaceBetweenCharacters));

            charWidth = character.GetMaxWidth();
            charHeight = character.GetHeightOfCharacter();

            //Need to be derived from screenresolutions
            numOfCharsHorizontal = (int)((SEngine.Sengine.ReferenceScreenRes.X / character.GetMaxWidth()));
            numOfCharsVertical = (int)((SEngine.Sengine.ReferenceScreenRes.Y / character.GetHeightOfCharacter()));


            //Double check for now
            numOfCharsHorizontal = (int)((1920 / character.GetMaxWidth()));
            numOfCharsVertical = (int)((1080 / character.GetHeightOfCharacter()));

            // Example: a 40-wide character gives 1920 / 40 = 48 columns, reduced to 46.
            numOfCharsHorizontal -= 2;
            numOfCharsVertical -= 2;

            fullGrid = new List<List<PixelCharacter.Character>>();

            // x indexes rows and i indexes columns; every cell is spaced by the first viking's
            // size, so differently sized vikings share one regular grid.
            for (int x = 0; x < numOfCharsVertical; x++)
            {
                fullGrid.Add(new List<PixelCharacter.Character>(numOfCharsHorizontal));

                for (int i = 0; i < numOfCharsHorizontal; i++)
                {
                    fullGrid[x].Add(VikingCharacters.GetViking.GetRandomViking(vikingScale, false));

                    fullGrid[x][i].vLocation = fullGrid[x][i].TargetLocation =
                        new Vector2(firstTopLeftPosition.X + ((charWidth + horizontalSpaceBetweenCharacters) * i),
                        firstTopLeftPosition.Y + ((charHeight + verticalSpaceBetweenCharacters) * x));

                }

                CentraliseVikingGrid(fullGrid[x]);
            }
        }

        /// <summary>
        /// Shifts a row so its span is centred on half the reference width; the row must be
        /// non-empty, or the last-index lookup throws. Example: width 1920, X from 26 to 1826 gives
        /// span 1800 and newX 960 − 900 = 60, so X runs from 86 to 1886.
        /// </summary>
        void CentraliseVikingGrid(List<PixelCharacter.Character> singleGrid)
        {
            //In the X axis for now..
            float halfScreenWidth = SEngine.Sengine.ReferenceScreenRes.X * 0.5f;
            float disFromTileToTile = singleGrid[singleGrid.Count - 1].vLocation.X - singleGrid[0].vLocation.X;

            disFromTileToTile *= 0.5f;

            float newX = halfScreenWidth - disFromTileToTile;

            for (int i = 0; i < singleGrid.Count; i++)
            {
                // Shifts TargetLocation and copies the result into vLocation, so both stay equal.
                singleGrid[i].vLocation.X = singleGrid[i].TargetLocation.X += newX;
            }

        }

        public void UpdateVikingViewer(float deltaTime)
        {
            for (int x = 0; x < numOfCharsVertical; x++)
            {
                for (int i = 0; i < numOfCharsHorizontal; i++)
                {
                    fullGrid[x][i].UpdateCharacter(deltaTime);
                }
            }
        }

        public void DrawVikingViewer(SpriteBatch pointspritebatch)
        {
            for (int x = 0; x < numOfCharsVertical; x++)
            {
                for (int i = 0; i < numOfCharsHorizontal; i++)
                {
                    fullGrid[x][i].DrawCharacter(pointspritebatch, AssetContainer.PeopleSheet, Vector2.Zero, false, true);
                }
            }
        }
    }
}

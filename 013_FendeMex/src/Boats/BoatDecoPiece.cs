using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using FendeMex;
using FendeMex.TownMenu;
using SEngine.Objects;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.Boats
{
    //An instance of this class demarks a location on the boat for a deco to be displayed
    //The type of deco itself is not a part of the state
    //This class only deals with the boat and the decos position and color
    class BoatDecoPiece : SEngine.GameObject
    {
        public BoatDecoPiece(BoatDeco boatdeco,BoatType boattype)
        {
            DrawRect = DecoData.GetDrawRectForDeco(boatdeco.decoType);
            scale = FendeMex.TownMenu.SceneData.PixelScale;
            SetDrawOriginToCentre();
            vLocation = boatdeco.DecoPosition;
            SetAllColours(boatdeco.DecoColour.X, boatdeco.DecoColour.Y, boatdeco.DecoColour.Z);
            // The offset is given in unscaled sprite pixels, so it is multiplied by the pixel
            // scale after the colour is set, matching how the piece is drawn at that scale.
            vLocation *= scale;

            //trim patch
            DrawRect.Height += DecoData.GetTrimForDeco(boatdeco.decoType, boattype);
        }

        public void UpdateBoatDecoPiece(float DeltaTime)
        {
        }

        public void DrawBoatDecoPiece(SpriteBatch pointspritebatch, Vector2 BoatPosition)
        {
            // Drawing at 1.05 times the scale matches the hull pieces, so decos stay in step with
            // the slightly enlarged boat.
            WorldOffsetDraw(pointspritebatch, FendeMex.AssetContainer.BoatSpriteSheet, vLocation + BoatPosition, scale * 1.05f, 0);
        }
    }
}

/*
 * Builds a boat from a bow, a run of seat pieces and a stern, adds a sail when it has seats and
 * optional deco pieces, then updates and draws them all at the boat position plus an oscillator
 * offset. Both constructors go through SetUpNewBoat, which passes one running length by ref to
 * each piece so that each piece is placed after the one before it. UpdateBoat advances the seats,
 * then the oscillator (only while the boat is not sinking), then the sinking manager. PreDrawBoat
 * may draw the sail ahead of DrawBoat in a frame, and the PredrawComplete flag keeps the sail from
 * being drawn twice.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.Boats
{
    class Boat
    {
        public BoatType boatType;

        public BoatPiece[] boatpieces;

        public BoatDecoPiece[] decopieces;
        public BoatPiece_Seat[] boatseats;

        public bool HasSail;
        public Sail sail;
        public Vector2 BoatPosition;

        public float FullBoatLength;

        /// <summary>
        /// Set by PreDrawBoat and cleared by every DrawBoat, so it hides the sail only from the one
        /// DrawBoat call that follows a predraw.
        /// </summary>
        bool PredrawComplete = false;
        public BoatOscillator boatosciallator;
        public BoatSinkingManager boatsinkingmanager;


        public Boat(BoatType boattypetomake, int NumberOfSeats)
        {
            boatType = boattypetomake;
            SetUpNewBoat(NumberOfSeats, boattypetomake, null);
        }

        public List<Vector2> GetSeatPositions()
        {
            List<Vector2> SeatPositions = new List<Vector2>();

            for (int i = 0; i < boatseats.Length; i++)
            {
                SeatPositions.Add(boatseats[i].vLocation);
            }

            return SeatPositions;
        }

        public Vector2 GetBoatPositionWithOscillatorOffset()
        {
            return (boatosciallator.BoatOffset + BoatPosition);
        }

        public Boat(PlayerBoatData boatdata)
        {
            int NumberOfSeats = boatdata.SeatsBuilt;
            SetUpNewBoat(NumberOfSeats, boatdata.ThisBoatType,boatdata.boatdeco);
        }

   
        void SetUpNewBoat(int NumberOfSeats, BoatType boattype, List<BoatDeco> boatdeco)
        {
            boatosciallator = new BoatOscillator();
            // Passed by ref to each piece constructor in bow, seats, stern order, and that order
            // decides where each piece sits along the boat.
            float CalculatedLength = 0;
            boatpieces = new BoatPiece[2];
            boatseats = new BoatPiece_Seat[NumberOfSeats];
            boatpieces[0] = new BoatPiece(BoatPieceType.Bow, ref CalculatedLength,boattype);

            for (int i = 0; i < boatseats.Length; i++)
            {
                boatseats[i] = new BoatPiece_Seat(ref CalculatedLength, boattype);

            }

            boatpieces[1] = new BoatPiece(BoatPieceType.Stern, ref CalculatedLength,boattype);
            // The running total is stored negated; for example, a final total of -300 gives
            // FullBoatLength 300.
            FullBoatLength = -CalculatedLength;

            if (NumberOfSeats > 0)
              HasSail = true;
            else
                HasSail = false;

           if (HasSail)
            {
                int midpoint = boatseats.Length / 2;
                if (midpoint >= boatseats.Length)
                    midpoint--;

                float centreMastX = boatseats[boatseats.Length / 2].vLocation.X;
                // The mast goes at half the boat length: with FullBoatLength 300, centreMastX is
                // -150.
                centreMastX = -FullBoatLength/2;

                sail = new Sail( boattype, centreMastX);
            }

            if(boatdeco != null)
            {
                decopieces = new BoatDecoPiece[boatdeco.Count];

                for (int i = 0; i < boatdeco.Count; i++)
                {
                    decopieces[i] = new BoatDecoPiece(boatdeco[i],boattype);
                }
            }
            else
            {
                // An empty array rather than null lets the alpha and draw loops run without a null
                // check.
                decopieces = new BoatDecoPiece[0];
            }
            // Constructed last, after every piece and the sail exist, because it is handed this
            // boat.
            boatsinkingmanager = new BoatSinkingManager(this);
        }

        public void UpdateBoat(float DeltaTime)
        {
            for (int i = 0; i < boatseats.Length; i++)
            {
                boatseats[i].UPdateBoatPiece_Seat(DeltaTime);
            }

            // While sinking the oscillator is not advanced, so BoatOffset keeps its last value.
            if (!boatsinkingmanager.isSinking)
                boatosciallator.UpdateBoatOscillator(DeltaTime);

            boatsinkingmanager.UpdateBoatSinkingManager(DeltaTime);
        }

        public void SetAlphaForWholeBoat(float AlphaValue)
        {
            for (int i = 0; i < boatseats.Length; i++)
            {
                boatseats[i].SetAlpha(AlphaValue);
            }

            for (int i = 0; i < decopieces.Length; i++)
            {
                decopieces[i].SetAlpha(AlphaValue);
            }

            if (HasSail)
                sail.SetAlpha(AlphaValue);

            for (int i = 0; i < boatpieces.Length; i++)
            {
                boatpieces[i].SetAlpha(AlphaValue);
            }
        }

        public void PreDrawBoat(SpriteBatch pointspritebatch)
        {
            Vector2 adjustedOffset = BoatPosition + boatosciallator.BoatOffset;

            if (HasSail)
            {
                sail.DrawSail(pointspritebatch, adjustedOffset);
            }
            PredrawComplete = true;
        }

        public void DrawBoat(SpriteBatch pointspritebatch)
        {
            Vector2 adjustedOffset = BoatPosition + boatosciallator.BoatOffset;

            // The sail is drawn here only when PreDrawBoat has not drawn it since the previous
            // DrawBoat.
            if (HasSail && PredrawComplete == false)
            {
                sail.DrawSail(pointspritebatch, adjustedOffset);
            }
            PredrawComplete = false;

            // Draw order is seats, then bow and stern, then deco; with SpriteBatch's default
            // deferred sorting, later calls appear over earlier ones.
            for (int i = 0; i < boatseats.Length; i++)
            {
                boatseats[i].DrawBoatPiece_Seat(pointspritebatch,adjustedOffset);
            }

            for (int i = 0; i < boatpieces.Length; i++)
            {
                boatpieces[i].DrawBoatPiece(pointspritebatch,adjustedOffset);
            }

            for (int i = 0; i < decopieces.Length; i++)
            {
                decopieces[i].DrawBoatDecoPiece(pointspritebatch, adjustedOffset);
            }
        }
    }
}

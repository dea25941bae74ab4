#region File Description
//-----------------------------------------------------------------------------
// BoatAssignerManager UP [BoatAssignerManager]
// Description: contains boat back and front for difrent boats and keys for drag and drop and table for heroes
#endregion

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Boats;
using FendeMex.HeroInfo;
using FendeMex.PVPRaid.PVP_ArmyAssignmentScreen.BoatAssignmentDisplay.AvaliableHerosGrid;
using FendeMex.Economy;

namespace FendeMex.PVPRaid.PVP_ArmyAssignmentScreen.BoatAssignmentDisplay
{
    /// <summary>
    /// For the siege tower case (IsForBoat false) the boat's built seats and its BoatCosts maximum
    /// are both replaced by the tower's deployable-hero count, so every shown seat counts as built.
    /// The seat row is created last so it gets these final counts.
    /// </summary>
    class BoatAssignerManager
    {
        AvailableHeroesManager availableheroesgrid;
        public BoatAssignmentManager boatssigner;
        public int SeatsBuilt;

        public bool ChangedPrimaryCharcters;

        public int MaxSeats;
        bool IsForBoat;

        public BoatAssignerManager(BoatType boattype, Player player, bool _IsForBoat, ref HSData hsdata, bool IsForLandBattleSiegeTower)
        {
            IsForBoat = _IsForBoat;
            availableheroesgrid = new AvailableHeroesManager(player, IsForBoat, ref hsdata, IsForLandBattleSiegeTower);
            SeatsBuilt = player.boatdatamanager.playerboatdata[(int)boattype].SeatsBuilt;

            MaxSeats = BoatCosts.GetMaximumSeatsForThisBoat(boattype);

            if (IsForBoat == false)
            {
                MaxSeats = player.siegetowerstatus.GetNumberOfHeroesThatCanBeDeployed();
                SeatsBuilt = MaxSeats;
            }

            boatssigner = new BoatAssignmentManager(player, boattype, SeatsBuilt, MaxSeats, IsForBoat);
        }

        /// <summary>
        /// Runs one frame of drag and drop between the seat row and the available-heroes grid.
        /// Returns true when an assignment changed, by which point both sets of icons are already
        /// rebuilt.
        /// </summary>
        public bool UpdateBoatAssignerManager(Player player, float DeltaTime, HSData hsdata)
        {
            bool Changed = false;

            //unnasign hero
            int payload = boatssigner.UpdateBoatAssignmentManager(DeltaTime, player, availableheroesgrid.IsDraggigVerticlaly);
            // A payload other than -1 is the index of the seat icon highlighted this frame, and
            // that seat is unassigned. The grid's vertical-drag state is passed in so the seat row
            // does not start a sideways drag while the grid is being dragged.
            if (payload != -1)
            {
                Changed = player.herostatusinfo.UnnasignPVPHero(payload, IsForBoat);

            }

            //asign hero
            HEROTYPE newassigment = availableheroesgrid.UpdateAvailableHeroesManager(player, DeltaTime, boatssigner.CanDragHorizontally, boatssigner.IsDraggingHorizontally, hsdata);

            // The grid returns HEROTYPE.None when no hero was dropped this frame. MaxSeats is
            // passed as the seat capacity for the assignment.
            if (newassigment != HEROTYPE.None)
            {
                bool IsReassignment;
                bool AssignedWithoutIssue = player.herostatusinfo.TryToAssignThisPVPHero(newassigment, MaxSeats, out IsReassignment, IsForBoat);
                if (AssignedWithoutIssue || IsReassignment)
                {

                    // When the assign call reports that the hero already had a seat, the hero is
                    // removed by ID, so choosing a seated hero again takes it out.
                    // ChangedPrimaryCharcters is set here and is never cleared by this class.
                    if (IsReassignment == true)
                    {
                        player.herostatusinfo.UnnasignPVPHeroByHeroID((int)newassigment);
                    }
                    ChangedPrimaryCharcters = true;
                    Changed = true;
                }
            }

            // Both icon sets are rebuilt only after a change, so they show the new seating.
            if (Changed)
            {
                availableheroesgrid.ResetIcons(player);
                boatssigner.ResetIcons(player, MaxSeats, SeatsBuilt);
            }


            return Changed;
        }


        /// <summary>
        /// The grid is drawn first and the seat row on top of it.
        /// </summary>
        public void DrawBoatAssignerManager(SpriteBatch pointspritebatch, Vector2 ExitOffset)
        {
            availableheroesgrid.DrawAvailableHeroesManager(pointspritebatch, ExitOffset);
            boatssigner.DrawBoatAssignmentManager(pointspritebatch, ExitOffset);
        }
    }
}

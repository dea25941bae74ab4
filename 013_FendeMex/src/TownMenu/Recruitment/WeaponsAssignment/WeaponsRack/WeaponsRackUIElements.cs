using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.TownMenu.Recruitment.Heroes.HeroIcons;
using FendeMex.GenericUI;
using FendeMex.Weapons;

namespace FendeMex.TownMenu.Recruitment.WeaponsAssignment.WeaponsRack
{
}

/*
 * Gives a character an optional mount. At Easter each character has an even chance of getting one.
 * The owner is expected to call GetOffset before DrawCharacterAtachments each frame. GetOffset
 * shifts the rider by the mount's current bob and remembers the unshifted offset. The draw call
 * places the mount at the given offset plus that remembered one.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelCharacter;
using FendeMex.TownMenu.World;

namespace FendeMex.LandBattles.Mounts
{
    class CharacterAtachments
    {

        public Character MobGuyRef;



        Mount mount;

        Vector2 OriginalOffset;


        bool HasMount;


        public CharacterAtachments(Character MobGuy)
        {
            MobGuyRef = MobGuy;

            HasMount = false;

            if(GameFlags.IsEaster)
            {
                // Next(0, 2) returns 0 or 1, giving a 50% chance of a mount.
                HasMount = (Game1.Rnd.Next(0, 2) == 0);
            }

            if(HasMount)
            {
                mount = new Mount();
            }

        }


        public void UpdateCharacterAtachments(float DeltaTime, bool IsWalking)
        {
            if(HasMount)
            {
                mount.UpdateMount(DeltaTime,IsWalking);
            }
        }




        public void GetOffset(ref Vector2 Offset)
        {
            if(HasMount)
            {
                // The unshifted offset is kept so the mount is drawn without its own rider bob.
                OriginalOffset = Offset;
                Offset += mount.OffsetRider;
            }
        }


        public void DrawCharacterAtachments(SpriteBatch spritebatch,Vector2 Offset)
        {
            if(HasMount)
            {
                mount.DrawMount(Offset+OriginalOffset, spritebatch);
            }
        }

    }
}

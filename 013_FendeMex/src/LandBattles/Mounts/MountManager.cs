/*
 * Keeps one CharacterAtachments per character, in the order of the list given to the constructor,
 * and forwards per-frame update, offset and draw calls to the entry at the caller's index. Each
 * call first checks that the entry at ExpectedIndex holds the given character and silently does
 * nothing otherwise. Callers must therefore pass indices in the constructor's list order, and an
 * index past the list end throws.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelCharacter;
using System.Collections.Generic;

namespace FendeMex.LandBattles.Mounts
{
    class MountManager
    {
        List<CharacterAtachments> characterattachments;

        public MountManager(List<Character> MobGuys)
        {
            characterattachments = new List<CharacterAtachments>();

            for(int i=0;i<MobGuys.Count;i++)
            {
                characterattachments.Add(new CharacterAtachments(MobGuys[i]));
            }
        }

        public void UpdateMountManager(Character MobGuy, float DeltaTime, int ExpectedIndex)
        {
            if (characterattachments[ExpectedIndex].MobGuyRef == MobGuy)
            {
                // The second argument is true while the character's vLocation differs from its
                // TargetLocation, that is, while it is still moving.
                characterattachments[ExpectedIndex].UpdateCharacterAtachments(DeltaTime, MobGuy.vLocation != MobGuy.TargetLocation);
            }
        }

        public void SetOffset(Character MobGuy, int ExpectedIndex, ref Vector2 Offset, SpriteBatch pointspritebatch)
        {
            if (characterattachments[ExpectedIndex].MobGuyRef == MobGuy)
            {
                characterattachments[ExpectedIndex].GetOffset(ref Offset);
            }
        }

        public void DrawMountManager(Character MobGuy, int ExpectedIndex, ref Vector2 Offset, SpriteBatch pointspritebatch)
        {
            if (characterattachments[ExpectedIndex].MobGuyRef == MobGuy)
            {
                characterattachments[ExpectedIndex].DrawCharacterAtachments(pointspritebatch,  MobGuy.vLocation);
            }
        }
    }
}

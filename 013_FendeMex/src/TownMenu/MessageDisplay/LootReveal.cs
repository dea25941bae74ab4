/*
 * Turns a received gift pack into inventory changes and a loot grid reveal. The constructor splits
 * the pack's loot list into a pet marker and ordinary entries, picks the analytics source and
 * builds the LootGridManager that draws the reveal. The first UpdateLootReveal call grants the
 * whole pack in one pass: loot, pet tokens, heroes with their ascension levels, and weapons with
 * their upgrade levels. It then saves the player, and later calls only advance the grid and the
 * exit timer. The owner polls IsReadyToExit and calls DrawLootReveal each frame.
 */
using FendeMex.TownMenu.CampFire.TravellingMerchantObjectReveal.LootGrid;
using FendeMex.LootUsage;
using FendeMex.HeroInfo;
using FendeMex.Network.Messages.MessageTypes;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Annalytics.gpgs;

namespace FendeMex.TownMenu.MessageDisplay
{
   internal class LootReveal
    {
        GiftPack giftstogive;
        LootGridManager lootgridmanager;
        LootList lootlist;
        LootList GL;
        /// <summary>
        /// Guards the one-time grant in UpdateLootReveal. It is set true only after the player has
        /// been saved, so a later frame cannot give the same pack twice.
        /// </summary>
        bool ProecssedGiftPack = false;

        /// <summary>
        /// Pet index handed to the grid. It stays 0 unless the pack holds a pet marker entry and
        /// CheckCheckSum(false) passes, in which case it takes that marker's Y.
        /// </summary>
        int CS = 0;

        /// <summary>
        /// Seconds since the reveal started; drives the exit rule at the end of UpdateLootReveal.
        /// </summary>
        float ScreenTimer;

        /// <summary>
        /// Analytics source passed with every inventory grant: a pack source of 0 maps to
        /// OtherMessage, and any other value maps to CompletingWave.
        /// </summary>
        PCSource SourceToUse;

        public bool IsReadyToExit = false;
        public LootReveal(GiftPack giftpack, Player player, HSData hsdata)
        {
            giftstogive = giftpack;
            lootlist = new LootList(false);
            GL = new LootList(true);

            bool FoundPetToGive = false;
            int PetIndex = 0;

            // An entry with X == -1 is a pet marker whose Y is the pet index, and it is kept out
            // of both loot lists; with several markers the last one wins. Every other entry has X
            // cast to a LootType and Y used as the amount, and goes into both lists.
            for (int i = 0; i < giftpack.lootlist.Count; i++)
            {
               
           
                if (giftpack.lootlist[i].X == -1)
                {
                    PetIndex = giftpack.lootlist[i].Y;
                    FoundPetToGive = true;
                   
                }
                else
                {
                    lootlist.AddLootEntry((LootType)giftpack.lootlist[i].X, giftpack.lootlist[i].Y);
                    GL.AddLootEntry((LootType)giftpack.lootlist[i].X, giftpack.lootlist[i].Y);
                }
            }

            if (giftpack.source == 0)
            {
                SourceToUse = PCSource.OtherMessage;
            }
            else
            {
                SourceToUse = PCSource.CompletingWave;
            }

            CS = 0;
            if (FoundPetToGive)
            {
                // The pet index is only passed on when the pack's check passes; otherwise the grid
                // gets 0.
                if (giftpack.CheckCheckSum(false))
                {
                    CS = PetIndex;
                }
                
            }

            bool ForceCheckForTrade = false;

            // ForceCheckForTrade is always false here. The grid reads GL, so GL must already hold
            // the non-pet entries when this call runs.
            lootgridmanager = new LootGridManager(GL, CS, giftstogive.HeroesToUnlock_WithLevel, giftstogive.WeaponsToGive_WithLevel, player, hsdata, ForceCheckForTrade, giftpack.CS);
            ProecssedGiftPack = false;
            ScreenTimer = 0;
            OriginalPetGiven = CS;
        }

        public void UpdateLootReveal(float DeltaTime, Player player)
        {
            lootgridmanager.UpdateLootGridManager(DeltaTime);

            if (!ProecssedGiftPack)
            {
                // setpetreveal records whether any GL entry had type Pet. Such entries give tokens
                // to the pet at index giftstogive.CS instead of going through AddLootFromMessage.
                bool setpetreveal = false;
                for (int i = 0; i < GL.lootentries.Count; i++)
                {
                    if (GL.lootentries[i].loottype == LootType.Pet)
                    {
                       player.petinventory.petstatuses[giftstogive.CS].GiveToken(GL.lootentries[i].GetPieceCount());
                        setpetreveal = true;
                    }
                    else
                    {
                       

                            
                        player.inventory.AddLootFromMessage(GL.lootentries[i].loottype, GL.lootentries[i].GetPieceCount(), player.pvp_ticketsystem, SourceToUse);
                    }
                }
                // When the pack carries a nonzero CS and no Pet entry was handled above, the pet
                // is granted through Gipc with the constructor's pet index. Both CS values are
                // then cleared to 0.
                if (giftstogive.CS != 0)
                {
                    if (!setpetreveal)
                    {
                        if (giftstogive.CheckCheckSum(false))
                        {
                        }
                        player.inventory.Gipc(CS, SourceToUse);
                        CS = 0;
                        giftstogive.CS = 0;
                    }

                }

                // Hero unlocks use X as the hero index and Y as the target ascension level, and
                // indexes past the end of herostatuses are skipped. A hero not yet Found_And_Alive
                // is unlocked, while one already owned yields hero souls instead. Example: entry
                // (3, 5) for an owned hero at level 2 gives souls and then levels it to 5; at
                // level 5 or above, no level-up happens.
                if (giftstogive.HeroesToUnlock_WithLevel != null)
                {
                    for (int i = 0; i < giftstogive.HeroesToUnlock_WithLevel.Count; i++)
                    {
                        if (giftstogive.HeroesToUnlock_WithLevel[i].X < player.herostatusinfo.herostatuses.Length)
                        {
                            if (player.herostatusinfo.herostatuses[giftstogive.HeroesToUnlock_WithLevel[i].X].Getherocollectedstatus() !=
                                HeroCollectedState.Found_And_Alive)
                            {
                                player.herostatusinfo.herostatuses[giftstogive.HeroesToUnlock_WithLevel[i].X].Setherocollectedstatus(
                                    HeroCollectedState.Found_And_Alive, player, false);
                            }
                            else
                            {

                                HSData h = new HSData();
                                player.inventory.GiveHeroSouls(h.GetHSDropforHero((HEROTYPE)(giftstogive.HeroesToUnlock_WithLevel[i].X), giftstogive.HeroesToUnlock_WithLevel[i].Y, 0,
                                    Gashapon.BlackHandGachaGenerator.DropLocation.DeveloperMessage));
                            }

                            if (player.herostatusinfo.herostatuses[giftstogive.HeroesToUnlock_WithLevel[i].X].GetAsscensionLevel() < giftstogive.HeroesToUnlock_WithLevel[i].Y)
                            {
                                player.herostatusinfo.LevelUpFromGP(giftstogive.HeroesToUnlock_WithLevel[i].X, player, giftstogive.HeroesToUnlock_WithLevel[i].Y);


                            }

                        }

                    }
                }
                // Weapons use X as the weapon index and Y as the level. The level is set only when
                // the current upgrade level is at or below Y, so a higher level is never lowered.
                // The weapon itself is given in every in-range case.
                if (giftstogive.WeaponsToGive_WithLevel != null)
                {
                    for (int i = 0; i < giftstogive.WeaponsToGive_WithLevel.Count; i++)
                    {
                        if (giftstogive.WeaponsToGive_WithLevel[i].X < player.inventory.weaponsInventory.WeaponInventoryStatus.Length)
                        {
                            if (player.inventory.weaponsInventory.WeaponInventoryStatus[giftstogive.WeaponsToGive_WithLevel[i].X].CurrentUpgradeLevel <=
                                giftstogive.WeaponsToGive_WithLevel[i].Y)
                            {
                                player.inventory.weaponsInventory.SetLVfromGP(giftstogive.WeaponsToGive_WithLevel[i].X, giftstogive.WeaponsToGive_WithLevel[i].Y);

                            }
                            player.inventory.weaponsInventory.GiveWeaponToPlayerFromGP(giftstogive.WeaponsToGive_WithLevel[i].X, player);

                        }
                    }
                }
                // Saves once after all grants, then sets the flag so this block never runs again.
                player.SaveThisPlayer(false, false);
                ProecssedGiftPack = true;
            }

            ScreenTimer += DeltaTime;
            // Exits after 1.5 s, or earlier on a tap once 0.3 s have passed, so a tap at 0.2 s is
            // ignored. A tap is read as MultiTouchTapArray[0].X > 0.
            if (ScreenTimer > 1.5f || (player.player.touchinput.MultiTouchTapArray[0].X > 0 && ScreenTimer > 0.3f))
            {
                IsReadyToExit = true;
            }
        }

        int OriginalPetGiven = 0;

        public void DrawLootReveal(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            lootgridmanager.DRawLootGridManager(pointspritebatch, Offset);
        }
    }
}

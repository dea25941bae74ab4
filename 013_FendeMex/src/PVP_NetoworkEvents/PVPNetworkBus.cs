/*
 * Coordinates fetching an opponent's PVP data through static flags shared by every caller. A fetch
 * starts only when none is in progress. It also arms an 8-second timer whose background callback
 * reports a timeout if the fetch is still marked as started. The result callbacks are the other
 * half of that flow, and only the success callback releases the in-progress guard.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using FendeMex.CloudSerilazation;

namespace FendeMex.PVP_NetoworkEvents
{
    class PVPNetworkBus
    {


        /// <summary>
        /// This flag is set when a fetch begins, and only CallBack_OpponentDataRetrieved clears it.
        /// </summary>
        static bool RetrievingDataForOpponent;
        static bool startedDataRetrievalFromDynamoDB;
        static bool interruptDataRetrieval;



        internal static void UpdloadNewPlayerData(Player player)
        {
            string serilizedstring = Serializer.SerializeDataForPVP(player);
        }


        /// <summary>
        /// The sleep runs inside a Task, and the continuation runs after it, so the callback fires
        /// on a background thread rather than the game loop. A null callback makes this a plain
        /// delay.
        /// </summary>
        static void StartThreadSleepWithCallback(int milliseconds, System.Action callback)
        {


            Task task = new Task(() =>
            {
                System.Threading.Thread.Sleep(milliseconds);
            });
            task.ContinueWith((continuationTask) =>
            {
                if (callback != null)
                {
                    callback();
                }
            });
            task.Start();
        }



        internal static void GetOpponentDataFromServer(string UID)
        {
            // Calls made while a fetch is in progress return without doing anything.
            if (!RetrievingDataForOpponent)
            {
                RetrievingDataForOpponent = true;
                startedDataRetrievalFromDynamoDB = true;

                // The 8000 ms sets an 8-second limit before the timeout callback is considered.
                StartThreadSleepWithCallback(8000, delegate
                {
                    if (startedDataRetrievalFromDynamoDB)//if we are still trying to get the data that we started getting
                        CallBack_ErrorRetrievingOpponent_TimeOut();
                }
                );


                List<string> AttributesNeeded = new List<string>() { "ID", "DATA","FBNAME" };

                Task task = new Task(() =>
                {
                });
                task.Start();
            }
            
        }

        /// <summary>
        /// Clearing the guard lets the next GetOpponentDataFromServer call start a new fetch.
        /// </summary>
        internal static void CallBack_OpponentDataRetrieved(string UID, string AWSString,string DisplayName)
        {
            RetrievingDataForOpponent = false;
        }


        


        internal static void CallBack_ErrorRetrievingOpponent_NoInternet()
        {
        }

        internal static void CallBack_ErrorRetrievingOpponent_TimeOut()
        {
        }

        internal static void CallBack_Error_CouldNotFindOpponent()
        {

        }

    }
}

/*
 * Routes encrypted push messages to registered handlers in two stages. PushRequestString parses
 * the JSON envelope, decrypts the body with HashRijn and HashRignKey, and picks the processor
 * registered under the header string. It then deserializes the body into that processor's
 * DataSerialzeType and queues the pair. ProcessPump later drains that queue on its caller's thread
 * and calls OnHandlePush for each pair. QueueLock guards the incoming queue, and ProcessingLock
 * makes pushers wait while a pump is moving items.
 */
using System;
using System.Collections.Generic;
using Spring.Comms.Request;
using Spring.Comms.Response;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Spring.Comms.Utils;

namespace Spring.Comms.Core.PushProcessors
{
    public class PushProcessorManager
    {
        public object QueueLock = new object();
        Queue<PushProcessorAndObjectPair> RecievedPush = new Queue<PushProcessorAndObjectPair>();
        Queue<PushProcessorAndObjectPair> ProcessingPush = new Queue<PushProcessorAndObjectPair>();
        Dictionary<string, BasePushProcessor> InstanceCreators = new Dictionary<string, BasePushProcessor>();

        private static PushProcessorManager singleton;

        public bool ProcessingLock = false;
        internal System.Security.Cryptography.RijndaelManaged HashRijn;
        internal byte[] HashRignKey;

        public static PushProcessorManager Singleton
        {
            get
            {
                if(singleton == null)
                {
                    singleton = new PushProcessorManager();
                }
                return singleton;
            }
        }

        /// <summary>
        /// Keys the processor by the simple name of T, which a push header must equal after its
        /// character mapping. A second registration under the same name is ignored, so the first
        /// one wins.
        /// </summary>
        public void RegisterPushProcessor<T>(BasePushProcessor inBasePushProcessor)
        {
            Type CType = typeof (T);
            string Name = CType.Name.ToString();
            if(InstanceCreators.ContainsKey(Name))
            {
                return;
            }
            InstanceCreators[Name] = inBasePushProcessor;
        }

        public void PushRequestString(string inPushString)
        {

            // Pushes are dropped until the internal cipher has been set.
            if(HashRijn == null)
            {
                return;
            }

            while(ProcessingLock){}

            lock (this.QueueLock)
            {
                try
                {
                    PushResponse TransConvPush = JsonConvert.DeserializeObject<PushResponse>(inPushString);

                    // Maps '.' to '/' and '@' to '+' in both body and header before decrypting and
                    // looking up.
                    TransConvPush.Res = TransConvPush.Res.Replace(".", "/");
                    TransConvPush.Res = TransConvPush.Res.Replace("@", "+");
                    TransConvPush.Hdr = TransConvPush.Hdr.Replace(".", "/");
                    TransConvPush.Hdr = TransConvPush.Hdr.Replace("@", "+");

                    String BodyStr = TransConvPush.Res;
                    String HeaderStr = TransConvPush.Hdr;

                    BodyStr = StringCipher.Decrypt(BodyStr, HashRijn, ref HashRignKey);
                    BodyStr = BodyStr.Replace("\0", "");

                    // An unknown header throws KeyNotFoundException here. That error, like any
                    // parse or decrypt failure, lands in the catch, and the push is discarded
                    // without notice.
                    var FoundProcessor = InstanceCreators[HeaderStr];

                    // The Error callback throws, so any member error aborts the whole push instead
                    // of queueing a partly filled object.
                    var TransConvBody = JsonConvert.DeserializeObject(BodyStr, FoundProcessor.DataSerialzeType, new JsonSerializerSettings{
                    Error = (sender, args) => { throw new Exception(); }
                });

                    this.RecievedPush.Enqueue(new PushProcessorAndObjectPair()
                    {
                        PushProcessor = FoundProcessor,
                        ObjectData = TransConvBody
                    });
                }catch(Exception)
                {
                    //Invalid conversion
                }
            }
        }

        public void ProcessPump()
        {
            ProcessingLock = true;

            lock (this.QueueLock)
            {
                while (this.RecievedPush.Count != 0)
                {
                    this.ProcessingPush.Enqueue(this.RecievedPush.Dequeue());
                }
            }

            ProcessingLock = false;


            // Handlers run outside QueueLock, so a handler may push again, and such pushes wait
            // for the next ProcessPump. ProcessingPush itself is not locked, so ProcessPump must
            // run on one thread at a time.
            while (this.ProcessingPush.Count != 0)
            {
                var TopElement = this.ProcessingPush.Dequeue();

                TopElement.PushProcessor.OnHandlePush(TopElement.ObjectData);
            }
        }
    }
}

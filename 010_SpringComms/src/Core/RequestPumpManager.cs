/*
 * Queues callbacks from any thread and runs them later on the thread that calls ProcessPump.
 * AddEventToCall waits while a pump is draining, then enqueues under QueueLock. ProcessPump moves
 * all pending entries to a second queue under the lock and invokes each one outside it, so
 * callbacks queued meanwhile wait for the next pump.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Spring.Comms.Core
{

    public class RequestPumpManager
    {
        public object QueueLock = new object();
        public Queue<RequestProcessorAndObjectPair> RecievedProcessors = new Queue<RequestProcessorAndObjectPair>();
        public Queue<RequestProcessorAndObjectPair> ProcessingProcessors = new Queue<RequestProcessorAndObjectPair> ();
        public bool ProcessingLock = false;

        public void AddEventToCall(RequestProcessed requestToProcessor, Object toPassBack)
        {
            while(ProcessingLock) {};

            lock(QueueLock)
            {
                RecievedProcessors.Enqueue (new RequestProcessorAndObjectPair () {
                    Request = requestToProcessor,
                    ObjectData = toPassBack
                });
            }
        }

        public void ProcessPump()
        {
            ProcessingLock = true;
            lock (this.QueueLock) {
                while (this.RecievedProcessors.Count != 0) {
                    this.ProcessingProcessors.Enqueue (this.RecievedProcessors.Dequeue ());
                }
            }
            ProcessingLock = false;
            while (this.ProcessingProcessors.Count != 0) {
                var TopElement = this.ProcessingProcessors.Dequeue ();
                // Each callback receives the object that was queued with it.
                TopElement.Request.Invoke (TopElement.ObjectData);
            }
        }
    }
}

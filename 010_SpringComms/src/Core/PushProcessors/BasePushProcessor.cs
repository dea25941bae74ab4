/*
 * Base for push handlers: DataSerialzeType sets the body's target type, and OnHandlePush receives
 * the deserialized object and does nothing by default.
 */
using System;

namespace Spring.Comms.Core.PushProcessors
{
    public class BasePushProcessor
    {
        public Type DataSerialzeType;

        public virtual void OnHandlePush(object inResponse)
        {
            
        }
    }
}

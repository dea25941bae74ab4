/*
 * Exception type that carries an ErrorDataPacket in its public EDP field.
 */
using System;

namespace Spring.Comms.Errors
{
   public class ErrorDataPacketException : Exception
    {
        public ErrorDataPacket EDP;
    }
}

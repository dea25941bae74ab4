/*
 * Receipt check outcome; the zero default is WaitingForSpringServer.
 */
namespace FendeMex
{
    internal enum RecieptStatus
    {
        WaitingForSpringServer,
        WasSuccess,
        WasRejected
    }
}

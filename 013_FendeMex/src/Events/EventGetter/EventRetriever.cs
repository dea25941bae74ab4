/*
 * Declares an empty Evt class and a retriever holding one Evt field, whose GetEvent method has an
 * empty body.
 */
namespace FendeMex.Events.EventGetter
{
    class Evt
    {

    }
    class EventRetriever
    {
        public Evt evt;

        public void GetEvent()
        {
        }
    }
}

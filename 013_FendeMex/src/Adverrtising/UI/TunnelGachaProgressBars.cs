/*
 * An empty progress bar class with no state and no behaviour.
 */
namespace FendeMex.Adverrtising.UI
{
    class TunnelGachaProgressBars
    {
        public TunnelGachaProgressBars()
        {

        }
    }
}

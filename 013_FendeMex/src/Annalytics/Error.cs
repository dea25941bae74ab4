using TNV.CloudData;
using Spring.Comms;
using Spring.Comms.Cloud;
using SpringEngine;

namespace FendeMex.Annalytics
{
    /// <summary>
    /// Empty class with no members.
    /// </summary>
    class Error
    {
    }
}

/*
 * Lists five value kinds, INT through LONG, numbered 0 to 4.
 */
namespace FendeMex.Annalytics.MetricsPairsPC
{
    enum ValuePairKeyValue
    {
        INT,
        FLOAT,
        BOOL,
        STRING,
        LONG
    }
}

namespace FendeMex.Annalytics.MetricsPairsPC
{
    /// <summary>
    /// One key and value for an analytics payload; ValueUsed says which of the value fields the
    /// constructor filled, and the others keep their defaults.
    /// </summary>
    class MetricsPair
    {
        /// <summary>
        /// this is the kind of value that this pair has
        /// </summary>
        public ValuePairKeyValue ValueUsed;
        /// <summary>
        /// this is the name of the ENUM we use to determing the table on GACs FrontEnd
        /// </summary>
        public string TableID;

        //now data that will or wont be filled in depending on the VALUEUSED settings..

        /// <summary>
        /// this is what we use to log any float based metrics (would prefere if we could deternmine its always going to be an int but for now thats what we got)
        /// </summary>
        public float floatValue;

        /// <summary>
        /// this is what we andle int based metrics
        /// </summary>
        public int IntegerValue;

        /// <summary>
        /// this is what we handle string based metrics
        /// </summary>
        public string StringValue;

        /// <summary>
        /// this is what we handle bool based metrics
        /// </summary>
        public bool BoolValue;

        public long LongValue;

        /// <summary>
        /// these are all PUBLIC properties of metricspair which are utilised IF AND ONLY IF the main use is created in the respective 
        /// constructor..by correct use i mean assigned once and once only.
        /// </summary>

        public MetricsPair(string _TableID,int IntVal)
        {
            ValueUsed = ValuePairKeyValue.INT;
            TableID = _TableID;
            IntegerValue = IntVal;
        }

        /// <summary>
        /// A call with an int literal binds to the int overload, not this one; only float arguments
        /// reach here.
        /// </summary>
        public MetricsPair(string _TableID, float _floatValue)
        {
            ValueUsed = ValuePairKeyValue.FLOAT;
            TableID = _TableID;
            this.floatValue = _floatValue;
        }

        /// <summary>
        /// Also chosen for a null string literal argument, since string is the only reference-type
        /// overload.
        /// </summary>
        public MetricsPair(string _TableID, string _StringValue)
        {
            ValueUsed = ValuePairKeyValue.INT;
            TableID = _TableID;
            StringValue = _StringValue;
        }

        public MetricsPair(string _TableID,bool _BoolValue)
        {
            ValueUsed = ValuePairKeyValue.INT;
            TableID = _TableID;
            BoolValue = _BoolValue;
        }

        /// <summary>
        /// The only constructor that fills LongValue.
        /// </summary>
        public MetricsPair(string _TableID,long _LongValue)
        {
            ValueUsed = ValuePairKeyValue.LONG;
            TableID = _TableID;
            LongValue = _LongValue;
        }
    }
}

using System;

namespace SEngine.Objects
{
    /// <summary>
    /// Holds an int masked by a random key, beside a second masked copy; a memory edit of either
    /// shows as a failed validation.
    /// </summary>
    public class NumberObfiscatorV1
    {
        int Key, Masked, Check;

        public NumberObfiscatorV1(Random Rnd)
        {
            ForceSetNewValue(Rnd, 0);
        }

        /// <summary>
        /// Draws a new key, then stores the value.
        /// </summary>
        public void ForceSetNewValue(Random Rnd, int Value)
        {
            Key = Rnd.Next(int.MinValue, int.MaxValue);
            SetNewValue(Value);
        }

        /// <summary>
        /// Returns whether the stored value reads back valid.
        /// </summary>
        public bool SetNewValue(int Value)
        {
            Masked = Value ^ Key;
            Check = ~Value ^ (Key >> 3);
            bool ok = false;
            return GetvallidateValue(ref ok) == Value && ok;
        }

        public int GetUnvallidatedValue()
        {
            return Masked ^ Key;
        }

        public int GetvallidateValue(ref bool IsOk)
        {
            int value = Masked ^ Key;
            IsOk = (~(Check ^ (Key >> 3))) == value;
            return value;
        }

        /// <summary>
        /// Adds Change only when the held value validates; returns whether it did.
        /// </summary>
        public bool AddOrRemoveValue(int Change)
        {
            bool ok = false;
            int value = GetvallidateValue(ref ok);
            if (ok)
                SetNewValue(value + Change);
            return ok;
        }

        public void SaveObfiscator(Writer writer)
        {
            writer.WriteInt("obf", Masked);
            writer.WriteInt("obf", Key);
            writer.WriteInt("obf", Check);
        }

        /// <summary>
        /// Reads what SaveObfiscator wrote; a value that validates is stored again under a new key.
        /// Returns whether it validated.
        /// </summary>
        public bool LoadObfiscatorValuesFromFile(Random Rnd, Reader reader)
        {
            reader.ReadInt("obf", ref Masked);
            reader.ReadInt("obf", ref Key);
            reader.ReadInt("obf", ref Check);
            bool ok = false;
            int value = GetvallidateValue(ref ok);
            if (ok)
                ForceSetNewValue(Rnd, value);
            return ok;
        }
    }
}

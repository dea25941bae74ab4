/*
 * Fixed strings for a remote table: its name, its primary key field and two further field keys.
 */
namespace FendeMex.Multiplayer
{
    /// <summary>
    /// Holds only compile-time constants, so each value is copied into the code that uses it when
    /// that code is compiled.
    /// </summary>
    static class TNVAmazonConsts
    {

        /// <summary>
        /// Table name used for reads and writes; changing it points every use at a different table.
        /// </summary>
        internal const string TNV_TABLENAME = "fendemextest";
        /// <summary>
        /// Key field name; it must match the table's actual primary key for lookups to succeed.
        /// </summary>
        internal const string TNV_PRIMARYKEY = "ID";
        internal const string TNV_FACEBOOKNAMEKEY = "FBNAME";
        internal const string TNV_DATASTRINGKEY = "DATA";
        
    }
}

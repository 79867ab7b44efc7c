/*
 * Records a hash taken of one table row, identified by its GUID, its integer ID or both, along
 * with the time the hash was taken. HashValue, LastAction and LastModified are not set by any
 * constructor and must be assigned through their properties.
 */
using System;

namespace TelteFen.Tools.VIPR
{
    public class HashRecord
    {
        #region Constructors
        public HashRecord()
        {
            
        }

        public HashRecord(string tableName, string rowGuid, DateTime hashDate)
        {
            this.TableName = tableName;
            this.RowGuid = rowGuid;
            this.HashDate = hashDate;
        }
        /// <summary>
        /// Leaves RowGuid null. The GUID-only overload likewise leaves RowID at 0.
        /// </summary>
        public HashRecord(string tableName, int rowID, DateTime hashDate)
        {
            this.TableName = tableName;
            this.RowID = rowID;
            this.HashDate = hashDate;
        }

        public HashRecord(string tableName, int rowID, string rowGuid ,DateTime hashDate)
        {
            this.TableName = tableName;
            this.RowID = rowID;
            this.RowGuid = rowGuid;
            this.HashDate = hashDate;
        }
        #endregion Constructors
        #region Properties
        public string TableName { get; set; }
        public int RowID { get; set; }
        public string RowGuid { get; set; }
        public DateTime HashDate { get; set; }
        public string HashValue { get; set; }

        public string LastAction { get; set; }
        /// <summary>
        /// Held as text rather than as a DateTime, unlike HashDate.
        /// </summary>
        public string  LastModified { get; set; }
        #endregion Properties;


    }
}

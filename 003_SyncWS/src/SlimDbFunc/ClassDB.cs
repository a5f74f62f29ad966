using System;
using System.Data;
using System.Data.SqlClient;

namespace SlimDbFunc
{
    public class ClassDB
    {
        /// <summary>
        /// How many rows of Table meet Condition, the caller's own SQL. The connection is opened
        /// when it is closed and left as it is afterwards.
        /// </summary>
        public int GetCountRecsByCondition(SqlConnection CN, string Table, string Condition)
        {
            SqlCommand Cmd = new SqlCommand("select count(*) from " + Table + " where " + Condition, CN);
            if (CN.State == ConnectionState.Closed) { CN.Open(); }
            return Convert.ToInt32(Cmd.ExecuteScalar());
        }

        public bool CheckIfTableHasRowsByCondition(SqlConnection CN, string Table, string Condition)
        {
            return GetCountRecsByCondition(CN, Table, Condition) > 0;
        }
    }
}

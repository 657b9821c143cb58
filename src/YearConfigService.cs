/*
 * Writes yearly configuration rows to SQL Server through stored procedures, using a connection
 * shared with MainForm. Upate changes one value for a given code and year. AddSomeYearConfig
 * inserts a batch of YearConfig objects inside one transaction and keeps the batch only if the
 * reported row counts add up to the list size. Both methods open the shared connection when it is
 * closed and leave it open afterwards.
 */
using System;
using System.Collections.Generic;
namespace M_P_YEARCONFIG
{
    public class YearConfigService
    {
        /// <summary>
        /// Static, so every instance reads and writes the same connection, and each new service
        /// reassigns it from MainForm.con.
        /// </summary>
        private static System.Data.SqlClient.SqlConnection con = null;

        public  YearConfigService()
        {
            con = MainForm.con;
        }
        //修改年度配置表
        public bool Upate(string configCode, string nyear, string confignValues)
        {

            // Parameter names must match those declared by proc_ModifyYearConfig; the year travels
            // as a string.
            System.Data.SqlClient.SqlParameter sqlParamConfigCode = new System.Data.SqlClient.SqlParameter("configcode", configCode);
            System.Data.SqlClient.SqlParameter sqlParamNyear = new System.Data.SqlClient.SqlParameter("nYear", nyear);
            System.Data.SqlClient.SqlParameter sqlParamConfignValues = new System.Data.SqlClient.SqlParameter("confignValues", confignValues);
            System.Data.SqlClient.SqlParameter[] sqlParams = { sqlParamConfigCode, sqlParamNyear, sqlParamConfignValues };
            System.Data.SqlClient.SqlCommand sqlCommand = new System.Data.SqlClient.SqlCommand("proc_ModifyYearConfig", con);
            sqlCommand.Parameters.AddRange(sqlParams);
            sqlCommand.CommandType = System.Data.CommandType.StoredProcedure;
            if (con.State == System.Data.ConnectionState.Closed)
            {
                con.Open();
            }

            // Success means the procedure reported at least one affected row; a count of zero or
            // less yields false.
            if (sqlCommand.ExecuteNonQuery() > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        //添加年度配置表 一次添加多个
        public bool AddSomeYearConfig(List<YearConfig> configList)
        {
            //开启事务处理
            if (con.State == System.Data.ConnectionState.Closed)
            {
                con.Open();
            }

            // The transaction belongs to the shared connection, so each command below must have
            // its Transaction set to it before executing.
            System.Data.SqlClient.SqlTransaction sqlTransaction = con.BeginTransaction();
            // Running total of the rows reported by each insert in the batch.
            int times = 0;
            try
            {
               foreach(YearConfig  config in configList){

                System.Data.SqlClient.SqlParameter sqlParamConfigCode = new System.Data.SqlClient.SqlParameter("configcode", config.ConfigCode);
                System.Data.SqlClient.SqlParameter sqlParamNyear = new System.Data.SqlClient.SqlParameter("nYear", config.NYear);
                System.Data.SqlClient.SqlParameter sqlParamConfigName = new System.Data.SqlClient.SqlParameter("configName", config.ConfigName);
                System.Data.SqlClient.SqlParameter sqlParamConfignValues = new System.Data.SqlClient.SqlParameter("confignValues", config.ConfignValues);
                System.Data.SqlClient.SqlParameter[] sqlParams = { sqlParamConfigCode, sqlParamNyear, sqlParamConfigName, sqlParamConfignValues };
                System.Data.SqlClient.SqlCommand sqlCommand = new System.Data.SqlClient.SqlCommand("proc_AddYearConfig", con);
                sqlCommand.Transaction = sqlTransaction;
                sqlCommand.Parameters.AddRange(sqlParams);
                sqlCommand.CommandType = System.Data.CommandType.StoredProcedure;
                    times+=sqlCommand.ExecuteNonQuery();
            }
            }
            catch
            {
                // An insert that throws rolls the batch back, so no pending transaction is left on the shared connection.
                sqlTransaction.Rollback();
                throw;
            }
                // Example: three configs each reporting one row give times 3, which equals Count,
                // so the batch commits; if one reports zero, times is 2 and everything rolls back.
                // An empty list gives 0 equal to 0 and commits with nothing inserted.
                if (times == configList.Count)
                {
                    sqlTransaction.Commit();
                    return true;
                }
                else
                {
                    sqlTransaction.Rollback();
                    return false;
                }
           
        }
    }

    /// <summary>
    /// Holds one configuration entry; each property feeds the matching proc_AddYearConfig
    /// parameter, and NYear is kept as a string.
    /// </summary>
    public class YearConfig
    {
        private string configCode;

        public string ConfigCode
        {
            get { return configCode; }
            set { configCode = value; }
        }
        private string nYear;

        public string NYear
        {
            get { return nYear; }
            set { nYear = value; }
        }
        private string configName;

        public string ConfigName
        {
            get { return configName; }
            set { configName = value; }
        }
        private string confignValues;

        public string ConfignValues
        {
            get { return confignValues; }
            set { confignValues = value; }
        }

  
    }
}

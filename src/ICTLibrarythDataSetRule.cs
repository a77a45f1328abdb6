/*
 * Holds the RULE table and loads it from SQL Server. The DataSet defines two text columns, and
 * RULETableAdapter.Fill runs a fixed SELECT over the localICTConnectionString connection and
 * appends the rows, clearing the table first only when ClearBeforeFill is set.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;

namespace AdminControl
{
    /// <summary>
    /// The rules that the Time Management window lists: table RULE, its ids kept as text.
    /// </summary>
    public class ICTLibrarythDataSetRule : DataSet
    {
        private DataTable tableRULE;

        public ICTLibrarythDataSetRule()
        {
            tableRULE = Tables.Add("RULE");
            tableRULE.Columns.Add("RULEID", typeof(string));
            tableRULE.Columns.Add("DESCRIPTION", typeof(string));
        }

        public DataTable RULE
        {
            get { return tableRULE; }
        }
    }
}

namespace AdminControl.ICTLibrarythDataSetRuleTableAdapters
{
    public class RULETableAdapter
    {
        private bool clearBeforeFill;

        public bool ClearBeforeFill
        {
            get { return clearBeforeFill; }
            set { clearBeforeFill = value; }
        }

        public int Fill(DataTable dataTable)
        {
            // The entry must exist in the application configuration; a missing name gives null
            // from the indexer and a NullReferenceException here.
            string connectionString = ConfigurationManager.ConnectionStrings["localICTConnectionString"].ConnectionString;
            SqlDataAdapter adapter = new SqlDataAdapter("SELECT RULEID, DESCRIPTION FROM [RULE]", connectionString);
            if (clearBeforeFill)
            {
                // Without clearing, a second Fill appends the rules again, because the table has
                // no primary key to merge rows on.
                dataTable.Clear();
            }
            return adapter.Fill(dataTable);
        }
    }
}

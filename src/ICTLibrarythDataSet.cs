/*
 * A DataSet with a single table, ViewRulePricinrule, that has no columns, and a table adapter that
 * only holds a ClearBeforeFill flag and has no way to load data.
 */
using System;
using System.Data;

namespace AdminControl
{
    /// <summary>
    /// Holds table ViewRulePricinrule for viewRulePricinruleBindingSource1; nothing fills it.
    /// </summary>
    public class ICTLibrarythDataSet : DataSet
    {
        public ICTLibrarythDataSet()
        {
            Tables.Add("ViewRulePricinrule");
        }
    }
}

namespace AdminControl.ICTLibrarythDataSetTableAdapters
{
    public class ViewRulePricinruleTableAdapter
    {
        private bool clearBeforeFill;

        public bool ClearBeforeFill
        {
            get { return clearBeforeFill; }
            set { clearBeforeFill = value; }
        }
    }
}

/*
 * Holds one row of a daily record report as plain fields behind get/set properties. The fields are
 * filled through the constructor and can be changed afterwards through the setters. No and Age are
 * integers and every other value is kept as a string.
 */
using System.Data.SqlClient;

namespace AdminControl
{
    class RecordDayReportInfo
    {
        int no;
        string currentDate;
        string name;
        int age;
        string company;
        string mem;
        string wemem;
        string phone;
        string member;
        string noMember;

        public string NoMember
        {
            get { return noMember; }
            set { noMember = value; }
        }

        public string Member
        {
            get { return member; }
            set { member = value; }
        }

        public string Phone
        {
            get { return phone; }
            set { phone = value; }
        }

        
        public string Wemem
        {
            get { return wemem; }
            set { wemem = value; }
        }

        
        public string Mem
        {
            get { return mem; }
            set { mem = value; }
        }

        public string Company
        {
            get { return company; }
            set { company = value; }
        }

        public int Age
        {
            get { return age; }
            set { age = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string CurrentDate
        {
            get { return currentDate; }
            set { currentDate = value; }
        }

        public int No
        {
            get { return no; }
            set { no = value; }
        }

        /// <summary>
        /// Arguments map to the fields with the same names, and _nomember goes to NoMember. The
        /// parameters take the same order as the fields are declared, so callers must pass the
        /// values in that order.
        /// </summary>
        public RecordDayReportInfo(int _no, string _currentDate, string _name, int _age, string _company, string _mem, string _wemem, string _phone, string _member, string _nomember)
        {
            no = _no;
            currentDate = _currentDate;
            age = _age;
            name = _name;
            company = _company;
            mem = _mem;
            wemem = _wemem;
            phone = _phone;
            member = _member;
            noMember = _nomember;
        }
    }
}

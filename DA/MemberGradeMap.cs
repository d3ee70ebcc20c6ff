using System.Collections.Generic;
using System.Linq;
using CashRegister.Common;

namespace DA
{
    public class MemberGradeMap : DBBase
    {
        public MemberGradeMap() { }

        public MemberGradeMap(SqlHelpers sh) : base(sh) { }

        public List<MemberGrade> GetAllColumns()
        {
            return sh.Query<MemberGrade>("select * from membergrade order by mgid");
        }

        /// <summary>The grade with this id (an integer as text), null when there is none.</summary>
        public MemberGrade GetDataByID(string mgId)
        {
            return sh.Query<MemberGrade>("select * from membergrade where mgid = $1", int.Parse(mgId)).FirstOrDefault();
        }
    }
}

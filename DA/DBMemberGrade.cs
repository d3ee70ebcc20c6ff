using System;
using System.Collections.Generic;
using CashRegister.Common;

namespace DA
{
    public class DBMemberGrade : DBBase
    {
        public DBMemberGrade() { }

        public DBMemberGrade(SqlHelpers sh) : base(sh) { }

        public void DBMemberGradeDelete(int mgId)
        {
            sh.ExecuteNonQuery("delete from membergrade where mgid = $1", mgId);
        }

        /// <summary>The grade's discount; 1 (full price) when there is no such grade.</summary>
        public float DBMemberGradeDiscount(int mgId)
        {
            return Convert.ToSingle(sh.ExecuteScalar("select mgdiscount from membergrade where mgid = $1", mgId) ?? 1f);
        }

        /// <summary>The grade's id; 0 when there is no such name.</summary>
        public int DBMemberGradeID(string mgName)
        {
            return Convert.ToInt32(sh.ExecuteScalar("select mgid from membergrade where mgname = $1", mgName) ?? 0);
        }

        public void DBMemberGradeInsert(CMemberGrade mg)
        {
            sh.ExecuteNonQuery("insert into membergrade (mgname, mgdiscount, mgpoint) values ($1, $2, $3)", mg.mgName, mg.mgDiscount, mg.mgPoint);
        }

        /// <summary>The grade's points; 0 when there is no such name.</summary>
        public int DBMemberGradePoint(string mgName)
        {
            return Convert.ToInt32(sh.ExecuteScalar("select mgpoint from membergrade where mgname = $1", mgName) ?? 0);
        }

        public List<CMemberGrade> DBMemberGradeQuery()
        {
            return sh.Query<CMemberGrade>("select * from membergrade order by mgid");
        }

        /// <summary>How many members have this grade (a grade in use may not be deleted).</summary>
        public int DBMemberGradeSelect(int mgId)
        {
            return Convert.ToInt32(sh.ExecuteScalar("select count(*) from members where mgid = $1", mgId));
        }

        public void DBMemberGradeUpdate(CMemberGrade mg)
        {
            sh.ExecuteNonQuery("update membergrade set mgname = $2, mgdiscount = $3, mgpoint = $4 where mgid = $1", mg.mgId, mg.mgName, mg.mgDiscount, mg.mgPoint);
        }

        /// <summary>The grade's name; null when there is no such grade.</summary>
        public string DBMemberMgName(int mgId)
        {
            return (string)sh.ExecuteScalar("select mgname from membergrade where mgid = $1", mgId);
        }
    }
}

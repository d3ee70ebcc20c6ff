using System;
using System.Collections.Generic;
using System.Data;
using CashRegister.Common;
using CashRegister.Common.Product;

namespace DA
{
    public class DBMemberGrade : DBBase
    {
        public DBMemberGrade() { }

        public DBMemberGrade(SqlHelpers sh) : base(sh) { }

        public void DBMemberGradeDelete(int mgId)
        {
            throw new NotImplementedException();
        }

        public float DBMemberGradeDiscount(int mgId)
        {
            throw new NotImplementedException();
        }

        public int DBMemberGradeID(string mgName)
        {
            throw new NotImplementedException();
        }

        public void DBMemberGradeInsert(CMemberGrade mg)
        {
            throw new NotImplementedException();
        }

        public int DBMemberGradePoint(string mgName)
        {
            throw new NotImplementedException();
        }

        public List<CMemberGrade> DBMemberGradeQuery()
        {
            throw new NotImplementedException();
        }

        public int DBMemberGradeSelect(int mgId)
        {
            throw new NotImplementedException();
        }

        public void DBMemberGradeUpdate(CMemberGrade mg)
        {
            throw new NotImplementedException();
        }

        public string DBMemberMgName(int mgId)
        {
            throw new NotImplementedException();
        }
    }
}

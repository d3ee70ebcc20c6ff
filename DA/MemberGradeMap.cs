using System;
using System.Collections.Generic;
using System.Data;
using CashRegister.Common;
using CashRegister.Common.Product;

namespace DA
{
    public class MemberGradeMap : DBBase
    {
        public MemberGradeMap() { }

        public MemberGradeMap(SqlHelpers sh) : base(sh) { }

        public List<MemberGrade> GetAllColumns()
        {
            throw new NotImplementedException();
        }

        public MemberGrade GetDataByID(string mgId)
        {
            throw new NotImplementedException();
        }
    }
}

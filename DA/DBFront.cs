using System;
using CashRegister.Common;

namespace DA
{
    /// <summary>Front-desk (counter) sale lines, by qtid; a front sale's bill row, if any, has obid = qtid.</summary>
    public class DBFront : DBBase
    {
        public DBFront() { }

        public DBFront(SqlHelpers sh) : base(sh) { }

        /// <summary>Adds a sale line of an existing dish (else the not-null msid fails) and adds its money to the sale's bill row.</summary>
        public void DBFrontInsert(CFront f)
        {
            sh.ExecuteNonQuery(
                "with i as (insert into front (qtid, msid, msname, msprice, msamount, msmoney, ftime) values ($1, (select msid from menus where msid = $2), $3, $4, $5, $6, $7) "
                + "returning qtid, msmoney) update openbills o set obmoney = o.obmoney + i.msmoney from i where o.obid = i.qtid",
                f.qtId, f.msId, f.msName, f.msPrice, f.msAmount, f.msPrice * f.msAmount, f.fTime == default(DateTime) ? DateTime.Now : f.fTime);
        }

        public string DBGetNewQT() => DBBillConsume.NextId(sh, "QT", "select qtid as id from front union select obid from openbills");
    }
}

/*
 * Lists a bill's payments and records new payment rows.
 */
using System;
using System.Data;
using CashRegister.Common;

namespace DA
{
    public class DBopPayType : DBBase
    {
        public DBopPayType() { }

        public DBopPayType(SqlHelpers sh) : base(sh) { }

        /// <summary>The payments of a bill, each with its pay type name.</summary>
        public DataSet DBSelectOpPayType(string obid)
        {
            // The inner join leaves out payments whose ptid has no pay type row.
            return sh.ExecuteDataSet(
                "select o.opid, o.obid, o.ptid, p.ptname, o.opmoney, o.optime from oppaytype o join paytype p on p.ptid = o.ptid where o.obid = $1 order by o.opid",
                obid);
        }

        /// <summary>Records one payment row; returns its id.</summary>
        public int DBopPayTypeInsert(CopPayType ot)
        {
            // returning opid lets ExecuteScalar hand back the new id; an unset opTime is stored as
            // the current time.
            return Convert.ToInt32(sh.ExecuteScalar(
                "insert into oppaytype (obid, ptid, opmoney, optime) values ($1, $2, $3, $4) returning opid",
                ot.obId, ot.ptId, ot.opMoney, ot.opTime == default(DateTime) ? DateTime.Now : ot.opTime));
        }
    }
}

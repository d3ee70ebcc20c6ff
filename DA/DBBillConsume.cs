using System;
using System.Data;
using CashRegister.Common;

namespace DA
{
    /// <summary>Bill lines; every write keeps openbills.obmoney = the sum of the bill's lines.</summary>
    public class DBBillConsume : DBBase
    {
        public DBBillConsume() { }

        public DBBillConsume(SqlHelpers sh) : base(sh) { }

        /// <summary>prefix + day + 4-digit sequence, next after the largest id of that form among idsSql's ids.</summary>
        internal static string NextId(SqlHelpers sh, string prefix, string idsSql)
        {
            prefix += DateTime.Now.ToString("yyyyMMdd");
            object max = sh.ExecuteScalar("select max(id) from (" + idsSql + ") x where id like $1 || '%' and length(id) = $2", prefix, prefix.Length + 4);
            int n = max == null ? 1 : int.Parse(((string)max).Substring(prefix.Length)) + 1;
            return prefix + n.ToString("0000");
        }

        public string DBBillConsumeGetZdId() => NextId(sh, "ZD", "select obid as id from openbills");

        /// <summary>菜谱明细删掉后要加回库存: deletes the line, puts its quantity back in stock and takes its money off the bill.</summary>
        public void DBBillConsumeDeleteList(string zdId, int msId, DateTime msTime)
        {
            sh.ExecuteNonQuery("with d as (delete from billconsume where obid = $1 and msid = $2 and mstime = $3 returning msid, msamount, msmoney), "
                + "s as (update menus m set msstock = m.msstock + x.q, mssales = m.mssales - x.q from (select msid, sum(msamount) as q from d group by msid) x where m.msid = x.msid) "
                + "update openbills set obmoney = obmoney - (select coalesce(sum(msmoney), 0) from d) where obid = $1", zdId, msId, msTime);
        }

        public DataSet DBBillConsumeIDMingXi(string zdId)
        {
            return sh.ExecuteDataSet("select bcid, obid, msid, msname, msprice, msamount, msmoney, mstime, bcremark from billconsume where obid = $1 order by mstime, bcid", zdId);
        }

        /// <summary>Adds a line to an open bill of an existing dish (else the not-null obid/msid fails) and adds its money to the bill.</summary>
        public void DBBillConsumeInsertList(CBillConsume cbll)
        {
            sh.ExecuteNonQuery(
                "with i as (insert into billconsume (obid, msid, msname, msprice, msamount, msmoney, mstime, bcremark) values ("
                + "(select obid from openbills where obid = $1 and obstate = 0), (select msid from menus where msid = $2), $3, $4, $5, $6, $7, $8) returning obid, msmoney) "
                + "update openbills o set obmoney = o.obmoney + i.msmoney from i where o.obid = i.obid",
                cbll.obId, cbll.msId, cbll.msName, cbll.msPrice, cbll.msAmount, cbll.msPrice * cbll.msAmount,
                cbll.msTime == default(DateTime) ? DateTime.Now : cbll.msTime, cbll.bcRemark);
        }

        public void DBBillConsumeRemark(string remark, string zdId, int msId, DateTime msTime)
        {
            sh.ExecuteNonQuery("update billconsume set bcremark = $1 where obid = $2 and msid = $3 and mstime = $4", remark, zdId, msId, msTime);
        }
    }
}

/*
 * Reads and writes dish attribute rows (menusattr) through the shared sh helper. Each row belongs
 * to a dish by msid, has a name and a price, and is keyed by maid.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CashRegister.Common;

namespace DA
{
    public class DBMenusAttr : DBBase
    {
        public DBMenusAttr() { }

        public DBMenusAttr(SqlHelpers sh) : base(sh) { }

        /// <summary>Inserts all attributes in one statement (all or none); returns the number added.</summary>
        public int AddList(List<CMenusAttr> cmas)
        {
            // A null or empty list runs no statement and reports 0.
            if (cmas == null || cmas.Count == 0) return 0;
            // unnest zips the three arrays by position into rows. Each array is built from cmas in
            // list order, so element i of every array comes from cmas[i].
            return sh.ExecuteNonQuery(
                "insert into menusattr (msid, maname, maprice) select * from unnest($1::int[], $2::text[], $3::numeric[])",
                cmas.Select(a => a.msId).ToArray(), cmas.Select(a => a.maName).ToArray(), cmas.Select(a => a.maPrice).ToArray());
        }

        public List<CMenusAttr> DBMenusAttrQuery(int menuId)
        {
            return sh.Query<CMenusAttr>("select * from menusattr where msid = $1 order by maid", menuId);
        }

        public CMenusAttr GetAttrById(int id)
        {
            // Null when no row has this id.
            return sh.Query<CMenusAttr>("select * from menusattr where maid = $1", id).FirstOrDefault();
        }

        public List<string> GetStringList()
        {
            List<string> list = new List<string>();
            // Distinct names across every dish, sorted by name.
            foreach (DataRow r in sh.ExecuteTable("select distinct maname from menusattr order by maname").Rows)
                list.Add((string)r[0]);
            return list;
        }

        public int Update(CMenusAttr cma)
        {
            // Every column is overwritten, so fields of cma left unset are written as they are.
            return sh.ExecuteNonQuery("update menusattr set msid = $1, maname = $2, maprice = $3 where maid = $4",
                cma.msId, cma.maName, cma.maPrice, cma.maId);
        }
    }
}

/*
 * Supplier (fillshops) queries and changes, each one statement on the shared helper. The searches
 * return lists ordered by fsid. They turn a null search text into an empty one, which makes them
 * return every supplier.
 */
using System.Collections.Generic;
using CashRegister.Common;

namespace DA
{
    /// <summary>Suppliers.</summary>
    public class DBFillShops : DBBase
    {
        /// <summary>
        /// select * means the results carry whatever columns fillshops has; the trailing space lets
        /// callers append where or order by.
        /// </summary>
        private const string Sql = "select * from fillshops ";

        public DBFillShops() { }

        public DBFillShops(SqlHelpers sh) : base(sh) { }

        public void DBFillShopIdDelete(int fsId)
        {
            sh.ExecuteNonQuery("delete from fillshops where fsid = $1", fsId);
        }

        /// <summary>Suppliers whose link-man or name contains lName.</summary>
        public List<CFillShops> DBFillShopXX(string lName)
        {
            // $1 is used for both columns, so one argument covers the OR; like is case-sensitive
            // here, unlike the ilike of DBFillShopsSpell.
            return sh.Query<CFillShops>(Sql + "where fslinkman like '%' || $1 || '%' or fsname like '%' || $1 || '%' order by fsid", lName ?? "");
        }

        public void DBFillShopsInsert(CFillShops fs)
        {
            sh.ExecuteNonQuery("insert into fillshops (fsname, fsspell, fslinkman, fslinkphone, fsaddress, fsremark) values ($1, $2, $3, $4, $5, $6)",
                fs.fsName, fs.fsSpell, fs.fsLinkman, fs.fsLinkphone, fs.fsAddress, fs.fsRemark);
        }

        public List<CFillShops> DBFillShopsQuery()
        {
            return sh.Query<CFillShops>(Sql + "order by fsid");
        }

        /// <summary>Suppliers whose spell contains the given letters (any case).</summary>
        public List<CFillShops> DBFillShopsSpell(string spell)
        {
            return sh.Query<CFillShops>(Sql + "where fsspell ilike '%' || $1 || '%' order by fsid", spell ?? "");
        }

        public void DBFillShopsUpdate(CFillShops fs)
        {
            sh.ExecuteNonQuery("update fillshops set fsname = $1, fsspell = $2, fslinkman = $3, fslinkphone = $4, fsaddress = $5, fsremark = $6 where fsid = $7",
                fs.fsName, fs.fsSpell, fs.fsLinkman, fs.fsLinkphone, fs.fsAddress, fs.fsRemark, fs.fsId);
        }
    }
}

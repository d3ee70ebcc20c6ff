using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CashRegister.Common;

namespace DA
{
    public class DBBom : DBBase
    {
        private const string BomSql = "select b.bomid, b.msid, m.msname, b.productid, p.productname, b.qty"
            + " from bom b join menus m on m.msid = b.msid join product p on p.productid = b.productid ";

        // the word list in parameter $n matches when it is empty or the column is like any of its words
        private static string Like(string column, int n)
        {
            return "(cardinality($" + n + "::text[]) = 0 or " + column + " like any($" + n + "::text[]))";
        }

        public DBBom() { }

        public DBBom(SqlHelpers sh) : base(sh) { }

        /// <summary>'%word%' patterns of the words that are not null or empty.</summary>
        private static string[] Patterns(params string[] words)
        {
            return words.Where(w => !string.IsNullOrEmpty(w)).Select(w => "%" + w + "%").ToArray();
        }

        public void DBBomDelete(string guid)
        {
            sh.ExecuteNonQuery("delete from bom where bomid = $1", guid);
        }

        public void DBBomInsert(CBomStandard c)
        {
            if (string.IsNullOrEmpty(c.bomId)) c.bomId = Guid.NewGuid().ToString();
            sh.ExecuteNonQuery("insert into bom (bomid, msid, productid, qty) values ($1, $2, $3, $4)", c.bomId, c.msId, c.productId, c.qty);
        }

        /// <summary>Whether a dish of that name exists.</summary>
        public bool DBBomMenuQuery(string insertedMenuName)
        {
            return (bool)sh.ExecuteScalar("select exists (select 1 from menus where msname = $1)", insertedMenuName);
        }

        // OR: recipes whose product name is like any of the words
        public List<CBom> DBBomNameLike(string a0, string a1, string a2)
        {
            return sh.Query<CBom>(BomSql + "where " + Like("p.productname", 1) + " order by m.msname, p.productname", (object)Patterns(a0, a1, a2));
        }

        public List<CBom> DBBomNamebyMenuId(int menuid)
        {
            return sh.Query<CBom>(BomSql + "where b.msid = $1 order by p.productname", menuid);
        }

        public List<CBomStandard> DBBomQtyQuery(int msId)
        {
            return sh.Query<CBomStandard>("select * from bom where msid = $1 order by productid", msId);
        }

        public List<CBom> DBBomQuery()
        {
            return sh.Query<CBom>(BomSql + "order by m.msname, p.productname");
        }

        public CBomStandard DBBomQuery(string bomid)
        {
            return sh.Query<CBomStandard>("select * from bom where bomid = $1", bomid).FirstOrDefault();
        }

        public void DBBomUpdate(CBomStandard cs)
        {
            sh.ExecuteNonQuery("update bom set msid = $1, productid = $2, qty = $3 where bomid = $4", cs.msId, cs.productId, cs.qty, cs.bomId);
        }

        /// <summary>Id of the dish of that name, 0 when there is none.</summary>
        public int DBMenuMsIdQuery(string insertedMenuName)
        {
            return Convert.ToInt32(sh.ExecuteScalar("select msid from menus where msname = $1 order by msid limit 1", insertedMenuName) ?? 0);
        }

        // OR: recipes whose dish name is like any of the words
        public List<CBom> DBMenuNameLike(string s0, string s1, string s2)
        {
            return sh.Query<CBom>(BomSql + "where " + Like("m.msname", 1) + " order by m.msname, p.productname", (object)Patterns(s0, s1, s2));
        }

        public CBom DBNormalQuery(string bomid)
        {
            return sh.Query<CBom>(BomSql + "where b.bomid = $1", bomid).FirstOrDefault();
        }

        // dish name like any s word AND product name like any a word
        public List<CBom> DB_BM_NameLike(string s0, string s1, string s2, string a0, string a1, string a2)
        {
            return sh.Query<CBom>(BomSql + "where " + Like("m.msname", 1) + " and " + Like("p.productname", 2) + " order by m.msname, p.productname",
                Patterns(s0, s1, s2), Patterns(a0, a1, a2));
        }
    }
}

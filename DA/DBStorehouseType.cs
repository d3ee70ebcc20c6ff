/*
 * Lists, adds, renames and deletes store types, each a stid and a stname.
 */
using System.Collections.Generic;
using CashRegister.Common;

namespace DA
{
    public class DBStorehouseType : DBBase
    {
        public DBStorehouseType() { }

        public DBStorehouseType(SqlHelpers sh) : base(sh) { }

        public List<CStorehouseType> DBStorehouseTypeQuery()
        {
            // Rows map to CStorehouseType by column name.
            return sh.Query<CStorehouseType>("select stid, stname from storehousetype order by stid");
        }

        public void DBStorehouseTypeInsert(string stName)
        {
            // stid is generated by the database.
            sh.ExecuteNonQuery("insert into storehousetype (stname) values ($1)", stName);
        }

        public void DBStorehouseTypeUpdate(CStorehouseType st)
        {
            sh.ExecuteNonQuery("update storehousetype set stname = $1 where stid = $2", st.stName, st.stId);
        }

        /// <summary>Fails (FK) while dishes or depot rows still use the store type.</summary>
        public void DBStorehouseTypeDelete(int stid)
        {
            sh.ExecuteNonQuery("delete from storehousetype where stid = $1", stid);
        }

        public string DBStorehouseIDQName(int stId)
        {
            // Null when no store type has this id.
            return (string)sh.ExecuteScalar("select stname from storehousetype where stid = $1", stId);
        }
    }
}

using System;
using System.Collections.Generic;
using CashRegister.Common;

namespace DA
{
    public class DBEmployeeType : DBBase
    {
        public DBEmployeeType() { }

        public DBEmployeeType(SqlHelpers sh) : base(sh) { }

        /// <summary>How many employee types are named etName (0 or 1): lets a caller check a name before adding it.</summary>
        public int DBDBEmployeeTypeNameQ(string etName)
        {
            return Convert.ToInt32(sh.ExecuteScalar("select count(*) from employeetype where etname = $1", etName));
        }

        /// <summary>Refused (exception) while employees have that type.</summary>
        public void DBEmployeeTypeDelete(int etId)
        {
            sh.ExecuteNonQuery("delete from employeetype where etid = $1", etId);
        }

        public void DBEmployeeTypeInsert(string etName)
        {
            sh.ExecuteNonQuery("insert into employeetype (etname) values ($1)", etName);
        }

        public void DBEmployeeTypeUpdate(CEmployeeType et)
        {
            sh.ExecuteNonQuery("update employeetype set etname = $2 where etid = $1", et.etId, et.etName);
        }

        public List<CEmployeeType> DBETypeQuery()
        {
            return sh.Query<CEmployeeType>("select etid, etname from employeetype order by etid");
        }
    }
}

/*
 * Employee queries and edits. Each static method creates a DBEmployees, makes one call on it and
 * disposes it, returning a list of CEmployees, a DataSet or nothing. Several wrapper names differ
 * from their targets: for example, BLLEmployeesSYYQuery calls DBEmployeeSYYQuery and
 * BLLEmpoleyeesJLQuery calls DBEmployeeJLQuery. When tracing a call, search by the data-layer
 * name.
 */
namespace BLL
{
    using Common;
    using DA;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;

    public class BLLEmployees
    {

        public static List<CEmployees> BLLEmployeesQuery()
        {
            using (DBEmployees da = new DBEmployees())
            {
                return da.DBEmployeesQuery();
            }
        }

        public static List<CEmployees> BLLEmployeesSYYQuery()
        {
            using (DBEmployees da = new DBEmployees())
            {
                return da.DBEmployeeSYYQuery();
            }
        }

        public static List<CEmployees> BLLEmpoleyeesJLQuery()
        {
            using (DBEmployees da = new DBEmployees())
            {
                return da.DBEmployeeJLQuery();
            }
        }
         
        public static List<CEmployees> BLLEmployeesCGYQuery()
        {
            using (DBEmployees da = new DBEmployees())
            {
                return da.DBEmployeesCGYQuery();
            }
        }
         
        /// <summary>
        /// Unlike the list queries above, this method and the two lookups after it hand back a raw
        /// DataSet whose columns are set by the data layer.
        /// </summary>
        public static DataSet BLLEmployeesQuerySY()
        {
            using (DBEmployees da = new DBEmployees())
            {
                return da.DBEmployeesQuerySY();
            }
        }
         
        public static DataSet ELLmployeesNameQuery(string eName)
        {
            using (DBEmployees da = new DBEmployees())
            {
                return da.DBEmployeesNameQuery(eName);
            }
        }
         
        public static DataSet BLLEmployeesTypeName(string etName)
        {
            using (DBEmployees da = new DBEmployees())
            {
                return da.DBEmployeesTypeName(etName);
            }
        }
         
        /// <summary>
        /// Although it is named like a data-layer method, this is the business wrapper, and it
        /// forwards e to DBEmployeesAdd on a fresh DBEmployees.
        /// </summary>
        public static void DBEmployeesAdd(CEmployees e)
        {
            using (DBEmployees da = new DBEmployees())
            {
                da.DBEmployeesAdd(e);
            }
        }
         
        public static void BLLEmployeesUpdate(CEmployees e)
        {
            using (DBEmployees da = new DBEmployees())
            {
                da.DBEmployeesUpdate(e);
            }
        }
         
        public static void BLLEmployeesDelete(int eId)
        {
            using (DBEmployees da = new DBEmployees())
            {
                da.DBEmployeesDelete(eId);
            }
        }
         
        /// <summary>
        /// Looks up by the numeric eId and returns a DataSet, whereas BLLEmployeesDelete takes the
        /// same kind of key but returns nothing.
        /// </summary>
        public static DataSet BLLEmployeesIdQ(int eId)
        {
            using (DBEmployees da = new DBEmployees())
            {
                return da.DBEmployeesIdQ(eId);
            }
        }
    }
}

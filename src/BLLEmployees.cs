/*
 * Forwards employee lookups and changes to DBEmployees. Three list queries return employee lists
 * filtered in the data layer, and other queries return DataSets by name, by type name or by id.
 * Add, update and delete pass an employee or an id straight through. Each method opens and
 * disposes its own DBEmployees.
 */
using System.Data;
using DA;
using CashRegister.Common;
using System.Collections.Generic;
namespace BLL
{
    public class BLLEmployees
    {
        public static List<CEmployees> BLLEmployeesQuery()
        {
            using (DBEmployees db = new DBEmployees())
            {
                return db.DBEmployeesQuery();
            }
        }

        public static List<CEmployees> BLLEmployeesSYYQuery()
        {
            using (DBEmployees db = new DBEmployees())
            {
                return db.DBEmployeeSYYQuery();
            }
        }

        /// <summary>
        /// Forwards to DBEmployeeJLQuery; the method name is spelled Empoleyees.
        /// </summary>
        public static List<CEmployees> BLLEmpoleyeesJLQuery()
        {
            using (DBEmployees db = new DBEmployees())
            {
                return db.DBEmployeeJLQuery();
            }
        }
        public static List<CEmployees> BLLEmployeesCGYQuery()
        {
            using (DBEmployees db = new DBEmployees())
            {
                return db.DBEmployeesCGYQuery();
            }
        }

        /// <summary>
        /// Returns a DataSet rather than a list, unlike the three filtered list queries above.
        /// </summary>
        public static DataSet BLLEmployeesQuerySY()
        {
            using (DBEmployees db = new DBEmployees())
            {
                return db.DBEmployeesQuerySY();
            }
        }
        /// <summary>
        /// Spelled ELL rather than BLL; it forwards the name to DBEmployeesNameQuery.
        /// </summary>
        public static DataSet ELLmployeesNameQuery(string eName)
        {
            using (DBEmployees db = new DBEmployees())
            {
                return db.DBEmployeesNameQuery(eName);
            }

        }

        public static DataSet BLLEmployeesTypeName(string etName)
        {
            using (DBEmployees db = new DBEmployees())
            {
                return db.DBEmployeesTypeName(etName);
            }
        }
        /// <summary>
        /// A public business method despite its DB prefix; it forwards the whole employee to
        /// DBEmployeesAdd.
        /// </summary>
        public static void DBEmployeesAdd(CEmployees e)
        {
            using (DBEmployees db = new DBEmployees())
            {
                db.DBEmployeesAdd(e);
            }
        }

        public static void BLLEmployeesUpdate(CEmployees e)
        {
            using (DBEmployees db = new DBEmployees())
            {
                db.DBEmployeesUpdate(e);
            }
        }
        public static void BLLEmployeesDelete(int eId)
        {
            using (DBEmployees db = new DBEmployees())
            {
                db.DBEmployeesDelete(eId);
            }
        }
        /// <summary>
        /// Returns the DataSet from DBEmployeesIdQ for the given id.
        /// </summary>
        public static DataSet BLLEmployeesIdQ(int eId)
        {
            using (DBEmployees db = new DBEmployees())
            {
                return db.DBEmployeesIdQ(eId);
            }
        }
    }
}

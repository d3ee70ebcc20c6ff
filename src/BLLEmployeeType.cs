/*
 * Lists, inserts, updates and deletes employee types and looks one up by name. Each call goes
 * through a new DBEmployeeType that is disposed when the call ends.
 */
using System;
using System.Collections.Generic;
using DA;
using CashRegister.Common;
namespace BLL
{
   public static class BLLEmployeeType
    {
        public static List<CEmployeeType> BLLETypeQuery()
        {
            using (DBEmployeeType dbet=new DBEmployeeType () )
            {
                return dbet.DBETypeQuery();
            }
        }

        /// <summary>
        /// The insert takes only the name string, while the update takes a whole CEmployeeType.
        /// </summary>
        public static void BLLEmployeeTypeInsert(string etName)
        {
            using (DBEmployeeType dbet = new DBEmployeeType())
            {
                dbet.DBEmployeeTypeInsert(etName);
            }
        }

        public static void BLLEmployeeTypeUpdate(CEmployeeType et)
        {
            using (DBEmployeeType dbet=new DBEmployeeType () )
            {
                dbet.DBEmployeeTypeUpdate(et);
            }
        }
        public static void BLLEmployeeTypeDelete(int etId)
        {
            using (DBEmployeeType dbet = new DBEmployeeType())
            {
                dbet.DBEmployeeTypeDelete(etId);
            }
        }

        /// <summary>
        /// Passes back the integer the data layer gives for the type name, unchanged.
        /// </summary>
        public static Int32 BLLDBEmployeeTypeNameQ(string etName)
        {
            using (DBEmployeeType dbet = new DBEmployeeType())
            {
                return dbet.DBDBEmployeeTypeNameQ(etName);
            }
        }
    }
}

/*
 * Employee-type operations for the business layer. Each method opens a DBEmployeeType, forwards
 * one call and disposes it when the using block ends, so callers get lists, ints or nothing
 * straight from the data layer.
 */
namespace BLL
{
    using Common;
    using DA;
    using System.Collections.Generic;

    public static class BLLEmployeeType
    {
         
        public static List<CEmployeeType> BLLETypeQuery()
        {
            using (DBEmployeeType da = new DBEmployeeType())
            {
                return da.DBETypeQuery();
            }
        }
         
        /// <summary>
        /// Only the name is passed; any id for the new type is left to DBEmployeeTypeInsert.
        /// </summary>
        public static void BLLEmployeeTypeInsert(string etName)
        {
            using (DBEmployeeType da = new DBEmployeeType())
            {
                da.DBEmployeeTypeInsert(etName);
            }
        }
         
        public static void BLLEmployeeTypeUpdate(CEmployeeType et)
        {
            using (DBEmployeeType da = new DBEmployeeType())
            {
                da.DBEmployeeTypeUpdate(et);
            }
        }
         
        public static void BLLEmployeeTypeDelete(int etId)
        {
            using (DBEmployeeType da = new DBEmployeeType())
            {
                da.DBEmployeeTypeDelete(etId);
            }
        }
         
        /// <summary>
        /// Returns the int produced by DBDBEmployeeTypeNameQ for the given name, with no
        /// interpretation in this layer.
        /// </summary>
        public static int BLLDBEmployeeTypeNameQ(string etName)
        {
            using (DBEmployeeType da = new DBEmployeeType())
            {
                return da.DBDBEmployeeTypeNameQ(etName);
            }
        }
    }
}

/*
 * Product type maintenance. Each method creates a DBProductType, forwards one call and disposes
 * it. BLLProductTypeDeleteCheck turns the int from DBProductTypeSelect into a yes/no answer, using
 * an explicit try/finally instead of using.
 */
namespace BLL
{
    using Common;
    using DA;
    using System;
    using System.Collections.Generic;

    public class BLLProductType
    {
         
        public static List<CProductType> BLLProductTypeQU()
        {
            using (DBProductType dbp = new DBProductType())
            {
                return dbp.DBProductTypeQU();
            }
        }
         
        /// <summary>
        /// Calls DBProductTypeQuery, while BLLProductTypeQU above calls DBProductTypeQU; the two
        /// return separate lists.
        /// </summary>
        public static List<CProductType> BLLProductTypeQuerg()
        {
            using (DBProductType dbp = new DBProductType())
            {
                return dbp.DBProductTypeQuery();
            }
        }
         
        public static void BLLProductTypeDelete(int ProductTypeID)
        {
            using (DBProductType dbp = new DBProductType())
            {
                dbp.DBProductTypeDelete(ProductTypeID);
            }
        }
         
        /// <summary>
        /// Returns true only when DBProductTypeSelect gives zero or less: a result of 3 yields
        /// false, and 0 yields true.
        /// </summary>
        public static bool BLLProductTypeDeleteCheck(int ProductTypeID)
        {
            int res;
            DBProductType dbp = new DBProductType();
            try
            {
                res = dbp.DBProductTypeSelect(ProductTypeID);
                if (res > 0)
                    return false;
                else
                    return true;
            }
            finally
            {
                // The finally disposes dbp on both return paths and also when the select throws,
                // just as a using block would.
                if (dbp != null)
                    dbp.Dispose();
            }
        }
         
        public static void BLLProductTypeInsert(CProductType p)
        {
            using (DBProductType dbp = new DBProductType())
            {
                dbp.DBProductTypeInsert(p);
            }
        }
         
        /// <summary>
        /// Takes the fields individually instead of a CProductType and passes all five to
        /// DBProductTypeInsert1 in the same order.
        /// </summary>
        public static void BLLProductTypeInsert1(string ProductTypeName, string Comments, int StoreID, string CreateUserID, DateTime CreateDateTime)
        {
            using (DBProductType dbp = new DBProductType())
            {
                dbp.DBProductTypeInsert1(ProductTypeName, Comments, StoreID, CreateUserID, CreateDateTime);
            }
        }
         
        public static int BLLProductTypeUpdate(CProductType p)
        {
            using (DBProductType dbp = new DBProductType())
            {
                return dbp.DBProductTypeUpdate(p);
            }
        }

    }
}

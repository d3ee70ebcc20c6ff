/*
 * Manages product types (CProductType) through DBProductType: two list queries, a delete with a
 * separate usage check, two insert forms and an update. Each call opens its own DBProductType and
 * disposes it on exit, so the check and the delete are never combined in one call.
 */
using System;
using System.Collections.Generic;
using DA;
using CashRegister.Common;

namespace BLL
{
    //菜单类型操作
    public class BLLProductType
    {
        //餐厅类型查询
        public static List<CProductType> BLLProductTypeQU()
        {
            using (DBProductType dbpt = new DBProductType())
            {
                // Reads DBProductTypeQU, a different data method from the DBProductTypeQuery used
                // by BLLProductTypeQuerg.
                return dbpt.DBProductTypeQU();
            }
        }
        //菜单类型查询
        public static List<CProductType> BLLProductTypeQuerg()
        {
            using (DBProductType dbpt = new DBProductType())
            {
                return dbpt.DBProductTypeQuery();
            }
        }
        //菜单类型删除
        public static void BLLProductTypeDelete(int ProductTypeID)
        {
            using (DBProductType dbpt = new DBProductType())
            {
                dbpt.DBProductTypeDelete(ProductTypeID);
            }
        }

        //菜单类型判断
        public static bool BLLProductTypeDeleteCheck(int ProductTypeID)
        {
            using (DBProductType dbpt = new DBProductType())
            {
                // A count above zero gives false; for example 2 gives false and 0 gives true, and
                // negative counts also give true.
                int i = dbpt.DBProductTypeSelect(ProductTypeID);
                if (i > 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        //菜单类型新增
        public static void BLLProductTypeInsert(CProductType p)
        {
            
            using (DBProductType dbpt = new DBProductType())
            {
                dbpt.DBProductTypeInsert(p);
                
            }
        }
        //菜单类型新增
        public static void BLLProductTypeInsert1(string ProductTypeName, string Comments, int StoreID, string CreateUserID, DateTime CreateDateTime)
        { 
            using (DBProductType dbpt = new DBProductType())
            {
                // Takes the fields one by one instead of a CProductType; CreateDateTime is passed
                // on as given, not set here.
                dbpt.DBProductTypeInsert1(ProductTypeName, Comments, StoreID, CreateUserID, CreateDateTime);
            }
        } 


        //菜单类型修改
        public static int BLLProductTypeUpdate(CProductType p)
        {
            using (DBProductType dbpt = new DBProductType())
            {
                return dbpt.DBProductTypeUpdate(p);
                
            }
        }
    }
}

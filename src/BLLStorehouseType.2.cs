/*
 * Provides static wrappers for storehouse types. Each method opens a DBStorehouseType in a using
 * block, makes one call and disposes it, and errors propagate to the caller.
 */
using System.Collections.Generic;
using Common;
using DA;

namespace BLL
{
    //仓库分类bll
    public class BLLStorehouseType
    {
        //查询频显示
        public static List<CStorehouseType> BLLStorehouseTypeQuery()
        {
            using (DBStorehouseType db = new DBStorehouseType())
            {
                return db.DBStorehouseTypeQuery();
            }
        }
        //添加频显示
        public static void BLLStorehouseTypeInsert(string stName)
        {
            using (DBStorehouseType db = new DBStorehouseType())
            {
                // Insert takes only the name, while update takes the whole CStorehouseType so that
                // the ID and the name travel together.
                db.DBStorehouseTypeInsert(stName);
            }
        }
        //修改频显示
        public static void BLLStorehouseTypeUpdate(CStorehouseType st)
        {
            using (DBStorehouseType db = new DBStorehouseType())
            {
                db.DBStorehouseTypeUpdate(st);
            }
        }
        //删除
        public static void BLLStorehouseTypeDelete(int stid)
        {
            using (DBStorehouseType db = new DBStorehouseType())
            {
                // Deletes by ID with no checks of its own.
                db.DBStorehouseTypeDelete(stid); 
            }
        }
        //显示仓库类型名称通过ID
        public static string BLLStorehouseIDQName(int stId)
        {
            using (DBStorehouseType db = new DBStorehouseType())
            {
                // Returns the type name as the string that DBStorehouseIDQName yields for stId.
                return db.DBStorehouseIDQName(stId);
            }
        }

    }
}

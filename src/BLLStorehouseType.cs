/*
 * Business-layer wrapper for storehouse types that forwards queries, inserts, updates, deletes and
 * the id-to-name lookup to DA.DBStorehouseType. Each method creates its own data-access object
 * inside a using block, so none is shared between calls.
 */
using CashRegister.Common;
using System.Collections.Generic;

namespace BLL
{
    /// <summary>
    /// Only static methods and no fields, so each call stands alone.
    /// </summary>
    public class BLLStorehouseType
    {
        /// <summary>
        /// 查询
        /// </summary>
        /// <returns></returns>
        public static List<CStorehouseType> BLLStorehouseTypeQuery()
        {
            using (DA.DBStorehouseType dbst = new DA.DBStorehouseType())
            {
                return dbst.DBStorehouseTypeQuery();
            }
        }
        /// <summary>
        ///  添加
        /// </summary>
        /// <param name="stName"></param>
        public static void BLLStorehouseTypeInsert(string stName)
        {
            using (DA.DBStorehouseType dbst = new DA.DBStorehouseType())
            {
                // Only the name is supplied; any id for the new row is left to the data-access
                // layer.
                dbst.DBStorehouseTypeInsert(stName);
            }
        }
        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="st"></param>
        public static void BLLStorehouseTypeUpdate(CStorehouseType st)
        {
            using (DA.DBStorehouseType dbst = new DA.DBStorehouseType())
            {
                // The whole CStorehouseType object is handed over, so the update uses whatever
                // values the caller set on it.
                dbst.DBStorehouseTypeUpdate(st);
            }
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="stid"></param>
        public static void BLLStorehouseTypeDelete(int stid)
        {
            using (DA.DBStorehouseType dbst = new DA.DBStorehouseType())
            {
                dbst.DBStorehouseTypeDelete(stid);
            }
        }
        /// <summary>
        /// ID查询名称
        /// </summary>
        /// <param name="stId"></param>
        /// <returns></returns>
        public static string BLLStorehouseIDQName(int stId)
        {
            using (DA.DBStorehouseType dbst = new DA.DBStorehouseType())
            {
                // Returns the string that DBStorehouseIDQName yields for stId, unchanged.
                return dbst.DBStorehouseIDQName(stId);
            }
        }
    }
}

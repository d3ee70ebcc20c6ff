/*
 * Maintains table types (CRoomType) through DBRoomsType: list, existence count and id lookup by
 * name, insert, update, delete and an amount change keyed by a type code. Each call uses its own
 * disposed DBRoomsType, so nothing here links the name check to a later insert.
 */
using System.Collections.Generic;
using DA;
using CashRegister.Common;

namespace BLL
{
    public static class BLLRoomsType
    {
        //餐台类型查询
        public static List<CRoomType> BllRoomsTypeQuery()
        {
            using (DBRoomsType dbr=new DBRoomsType())
            {
                return dbr.DBRoomsTypeQuery();
            }
        }
        //餐台类型是否存在
        public static int BLLRoomsTypeQueryRooms(string rtName)
        {
            using (DBRoomsType dbr = new DBRoomsType())
            {
               // Passes back the int from DBRoomsTypeQueryRooms; callers compare it themselves,
               // since no threshold is applied here.
               return dbr.DBRoomsTypeQueryRooms(rtName);
            }
        }
        //餐台新增
        public static void BLLRoomsTypInsert(CRoomType rt)
        {        
            using (DBRoomsType dbr = new DBRoomsType())
            {
               // No duplicate-name check happens here; BLLRoomsTypeQueryRooms is a separate call.
               dbr.DBRoomsTypInsert(rt);
            }
        }
        //餐台修改
        public static void BLLRoomsTypeUPdate(CRoomType rt)
        {            
            using (DBRoomsType dbr=new DBRoomsType())
            {
               dbr.DBRoomsTypeUPdate(rt); 
            }
        }
        //餐台删除
        public static void BLLRoomsTypeDelete(int rtId)
        { 
            using (DBRoomsType dbr=new DBRoomsType())
            {
               dbr.DBRoomsTypeDelete(rtId); 
            }
        }
        /// <summary>
        /// 修改餐台类型数量
        /// </summary>
        /// <param name="rtId">餐台类型id</param>
        /// <param name="type">0 开台，2，3 结账， 9 买单撤销</param>
        public static void BLLRoomsTypeUpdateAmount(int rtId,int type)
        {
            using (DBRoomsType dbr = new DBRoomsType())
            {
                // type is not checked here; any int, not only the listed codes, is passed to
                // DBRoomsTypeUpdateAmount.
                dbr.DBRoomsTypeUpdateAmount(rtId, type);
            }
            
        }

        public static int BLLRoomsTypeQueryID(string rtName)
        {
            using (DBRoomsType dbr=new DBRoomsType())
            {
                return dbr.DBRoomsTypeQueryID(rtName);
            }
        }
    }
}

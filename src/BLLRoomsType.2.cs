/*
 * Provides static wrappers for room types. Each method opens a DBRoomsType in a using block,
 * forwards one call, and disposes the object. BLLRoomsTypeUpdateAmount runs on its own connection
 * here, unlike the calls in BLLRooms that pass a shared SqlHelpers to make the count change part
 * of a room insert or delete transaction.
 */
using System.Collections.Generic;
using Common;
using DA;

namespace BLL
{
    /*
     * 包厢类型的逻辑处理
     * 可以使用静态方法，调用时可以通过类名直接调用
     * 效率更高，不用new（不用进行实例化）
     */
    public static class BLLRoomsType
    {
        /// <summary>
        /// 逻辑代码：查询全部包厢类型
        /// </summary>
        /// <returns></returns>
        public static List<CRoomType> BllRoomsTypeQuery()
        {
            //.net managed 资源
            using (DBRoomsType dbrt = new DBRoomsType())
            {
                // The list is produced before the using block disposes dbrt.
                return dbrt.DBRoomsTypeQuery();
            }
        }
        /// <summary>
        /// 逻辑代码：通过包厢名称查询相对应的适用人数
        /// </summary>

        public static int BLLRoomsTypeQueryRooms(string rtName)
        {
            using (DBRoomsType dbrt = new DBRoomsType())
            {
                // Returns the int that DBRoomsTypeQueryRooms looks up for the given name.
                return dbrt.DBRoomsTypeQueryRooms(rtName);
            }
        }
        /// <summary>
        /// 逻辑代码：包厢类型插入方法
        /// </summary>
        public static void BLLRoomsTypInsert(CRoomType rt)
        {
            using (DBRoomsType dbrt = new DBRoomsType())
            {
                dbrt.DBRoomsTypInsert(rt);
            }
        }
        /// <summary>
        /// 逻辑代码：包厢类型修改
        /// </summary>
        public static void BLLRoomsTypeUPdate(CRoomType rt)
        {
            using (DBRoomsType dbrt = new DBRoomsType())
            {
                dbrt.DBRoomsTypeUPdate(rt);
            }
        }
        /// <summary>
        /// 逻辑代码：包厢类型的删除方法
        /// </summary>
        public static void BLLRoomsTypeDelete(int rtId)
        {
            using (DBRoomsType dbrt = new DBRoomsType())
            {
                // Deletes by ID only; this method makes no check for rooms that still reference
                // the type.
                dbrt.DBRoomsTypeDelete(rtId);
            }
        }
        /// <summary>
        /// 逻辑代码：用来增加或者减少包厢类型的包厢数量  包厢——》包厢类型
        /// </summary>
        public static void BLLRoomsTypeUpdateAmount(int rtId, int type)
        {
            using (DBRoomsType dbrt = new DBRoomsType())
            {
                // type is passed through; its value decides in the data layer whether the count
                // goes up or down.
                dbrt.DBRoomsTypeUpdateAmount(rtId, type);
            }
        }
        /// <summary>
        /// 逻辑代码：通过包厢名称查询出该包厢的id
        /// </summary>
        public static int BLLRoomsTypeQueryID(string rtName)
        {
            using (DBRoomsType dbrt = new DBRoomsType())
            {
                // Returns the int ID that DBRoomsTypeQueryID finds for the name, unchanged.
                return dbrt.DBRoomsTypeQueryID(rtName);
            }
        }
    }
}

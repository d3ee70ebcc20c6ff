/*
 * Business-layer entry points for rooms: each static method passes its arguments to a data-access
 * method and returns that result unchanged. Single-step reads and writes each create their own
 * DBRooms in a using block, which is disposed when the call ends, including when it throws. The
 * three methods that write to two tables (room change, room insert, room delete) work differently.
 * They create one SqlHelpers, hand it to both data-access objects, and make both writes between
 * BeginTransaction and CommitTransaction.
 */
using CashRegister.Common;
using DA;
using System;
using System.Collections.Generic;

namespace BLL
{
     /// <summary>
     /// Stateless holder of static methods; it keeps no fields, so calls share nothing here beyond
     /// what the data-access layer shares.
     /// </summary>
     public class BLLRooms
    {
        /// <summary>
        /// 查询包厢名称及状态
        /// </summary>
        /// <returns></returns>
        public static List<CRooms> BLLQueryRooms(int rtid, int rtstate)
        {
            // rtid and rtstate are passed through unchanged.
            using (DBRooms dbt = new DBRooms())
            {
                return dbt.DBQueryRooms(rtid, rtstate);
            }
        }
        /// <summary>
        /// 查询数目
        /// </summary>
        /// <param name="tState"></param>
        /// <returns></returns>
        public static int BLLQueryNumRooms(int tState)
        {
            using (DBRooms dbt = new DBRooms())
            {
                // The count comes straight from DBRooms.DBQueryNumRooms for the given tState, with
                // no adjustment here.
                return dbt.DBQueryNumRooms(tState);
            }
        }
        /// <summary>
        /// 改变状态
        /// </summary>
        /// <param name="rtState"></param>
        /// <param name="rtName"></param>
        public static void BLLUpdateRooms(string rtState, string rtName)
        {
            using (DBRooms dbtb = new DBRooms())
            {
                // Both the state and the room name are strings here, unlike the integer state
                // taken by the query methods above.
                dbtb.DBUpdateRooms(rtState, rtName);
            }
        }
        /// <summary>
        /// 接受开台信息
        /// </summary>
        /// <returns></returns>
        public static System.Data.DataSet BLLRoomsGetKaiDangMingXi(string rtName)
        {
            using (DBRooms dbtb = new DBRooms())
            {
                // Returns the DataSet built by DBRoomsGetKaiDangMingXi for the named room, with no
                // reshaping in this layer.
                return dbtb.DBRoomsGetKaiDangMingXi(rtName);
            }
        }
        /// <summary>
        /// 接受包厢找回的现金
        /// </summary>
        /// <param name="obzdid"></param>
        /// <returns></returns>
        public static string BLLRoomsFangHuiMoney(string obzdid)
        {
            using (DBRooms dbtb = new DBRooms())
            {
                return dbtb.DBRoomsFanHuiMoney(obzdid);
            }
        }
        /// <summary>
        /// 接受包厢时间
        /// </summary>
        /// <param name="rtName"></param>
        /// <returns></returns>
        public static string BLLRoomsKaiDangTime(string rtName)
        {
            using (DBRooms dbtb = new DBRooms())
            {
                return dbtb.DBRoomsKaiDangTime(rtName);
            }
        }
        /// <summary>
        /// 换房
        /// </summary>
        /// <param name="cr"></param>
        /// <param name="cbll"></param>
        public static void BLLRoomsRoomsType(CRooms cr, CBillConsume cbll)
        {
            using DA.SqlHelpers sqlh = new DA.SqlHelpers();
            using DA.DBRooms dbt = new DBRooms(sqlh);
            using DA.DBBillConsume dbbl = new DA.DBBillConsume(sqlh);

            try
            {
                // dbt and dbbl were both constructed on sqlh, so the room update and the bill
                // insert run inside this one transaction.
                sqlh.BeginTransaction();

                // The room update runs before the bill insert. If either call throws, control
                // jumps to the catch and CommitTransaction is never reached.
                dbt.DBRoomsUpdateSY(cr);
                dbbl.DBBillConsumeInsertList(cbll);

                sqlh.CommitTransaction();
            }
            catch (Exception e)
            {
                // Sends the exception back to the caller. As the method exits, the using
                // declarations still dispose dbbl, then dbt, then sqlh.
                throw e;
            }
        }
        /// <summary>
        /// 查询空房
        /// </summary>
        /// <returns></returns>
        public static List<CRooms> BLLRoomsZY()
        {
            using (DBRooms dbtb = new DBRooms())
            {
                return dbtb.DBRoomsZY();
            }

        }
        /// <summary>
        /// 查询计费耗材设备清单
        /// </summary>
        /// <param name="rName"></param>
        /// <returns></returns>
        public static List<CRooms> BLLRoomsMH(string rName)
        {
            using (DBRooms dbtb = new DBRooms())
            {
                return dbtb.DBRoomsMH(rName);
            }
        }
        /// <summary>
        /// 查询时用包厢的状态
        /// </summary>
        /// <returns></returns>
        public static System.Data.DataSet BLLRoomsSY()
        {
            using (DBRooms dbtb = new DBRooms())
            {
                // Returns the DataSet from DBRoomsSY as is.
                return dbtb.DBRoomsSY();
            }
        }
        /// <summary>
        /// 添加房间同时修改房间数量
        /// </summary>
        /// <param name="r">房间信息类</param>
        /// <param name="rtId">房间类型Id</param>
        /// <param name="Type"></param>
        public static void BLLRoomsInsert(CRooms r, int rtId, int Type)
        {
            using SqlHelpers sqlh = new SqlHelpers();
            using DBRooms dbRooms = new DBRooms(sqlh);
            using DBRoomsType dbRoomsType = new DBRoomsType(sqlh);

            try
            {
                // dbRooms and dbRoomsType share sqlh, so the room insert and the room-type amount
                // change commit together or not at all.
                sqlh.BeginTransaction(); //打开事务

                dbRooms.DBRoomsInsert(r);
                // rtId and Type are passed to DBRoomsTypeUpdateAmount exactly as given; nothing
                // here checks them against the room held in r.
                dbRoomsType.DBRoomsTypeUpdateAmount(rtId, Type);

                sqlh.CommitTransaction(); //提交事务
            }
            catch (Exception)
            {

                // A bare throw keeps the original stack trace while the using declarations dispose
                // their objects.
                throw;
            }
        }
        /// <summary>
        /// 修改房间
        /// </summary>
        /// <param name="r"></param>
        public static void BLLRoomsUpdate(CRooms r)
        {
            using (DBRooms dbtb = new DBRooms())
            {
                dbtb.DBRoomsUpdate(r);
            }
        }
        /// <summary>
        /// 删除房间
        /// </summary>
        /// <param name="rId"></param>
        /// <param name="rtid"></param>
        /// <param name="type"></param>
        public static void BLLRoomsDelete(int rId, int rtid, int type)
        {

            using SqlHelpers sqlh = new DA.SqlHelpers();
            using DBRooms dbtb = new DBRooms(sqlh);
            using DBRoomsType dbtp = new DBRoomsType(sqlh);

            try
            {
                // Same pattern as insert: one SqlHelpers serves both the room delete and the
                // room-type amount update.
                sqlh.BeginTransaction();

                // The row is deleted by rId first; the amount change for rtid with type runs only
                // if that delete returned normally.
                dbtb.DBRoomsDelete(rId);
                dbtp.DBRoomsTypeUpdateAmount(rtid, type);

                sqlh.CommitTransaction();
            }
            catch (Exception)
            {

                throw;
            }
        }
        /// <summary>
        /// 查询房间名称
        /// </summary>
        /// <returns></returns>
        public static List<CRooms> BLLRoomsName()
        {
            using (DBRooms dbt = new DBRooms())
            {
                return dbt.DBRoomsName();
            }
        }
        /// <summary>
        /// 查询换房时对应开台号
        /// </summary>
        /// <param name="rName"></param>
        /// <returns></returns>
       public static string BLLRoomsTNameFHID(string rName)
        {
            using (DBRooms dbt = new DBRooms())
            {
                // Returns whatever string DBRoomsTNameFHID produces for rName, without checking
                // it.
                return dbt.DBRoomsTNameFHID(rName);
            }
        }
    }
}

/*
 * Provides the business layer for rooms. Most methods forward one call to a DBRooms that is
 * created and disposed per call. Three methods group two writes into one transaction: they create
 * a SqlHelpers and give it to both data objects' constructors so the objects share it, then call
 * BeginTransaction, run both writes, and call CommitTransaction. If either write throws, the
 * commit is skipped and the exception goes to the caller as the objects are disposed. Room insert
 * and delete pair the room row change with DBRoomsTypeUpdateAmount so that a room type's count
 * moves with its rooms.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Common;
using DA;

namespace BLL
{
    public class BLLRooms
    {
        /// <summary>
        /// 通过状态查询对应的包厢
        /// </summary>
        public static List<CRooms> BLLQueryRooms(int rtid, int rtstate)
        {
            using (DBRooms dbr = new DBRooms())
            {
                // Both rtid and rtstate are forwarded; filtering by type and state happens in
                // DBQueryRooms.
                return dbr.DBQueryRooms(rtid, rtstate);
            }
        }
        /// <summary>
        /// 查询对应状态包厢的数量
        /// </summary>
        public static int BLLQueryNumRooms(int tState)
        {
            using (DBRooms dbr = new DBRooms())
            {
                return dbr.DBQueryNumRooms(tState);
            }
        }
        /// <summary>
        /// 修改状态并增加开单时间
        /// </summary>
        public static void BLLUpdateRooms(string rtState, string rtName)
        {
            using (DBRooms dbr = new DBRooms())
            {
                // The state comes first and the name second; both are strings, so swapped
                // arguments would not be caught at compile time.
                dbr.DBUpdateRooms(rtState, rtName);
            }
        }
        /// 开单明细
        /// <summary>
        /// 开单明细查询
        /// </summary>
        public static DataSet BLLRoomsGetKaiDangMingXi(string rtName)
        {
            using (DBRooms dr = new DBRooms())
            {
                return dr.DBRoomsGetKaiDangMingXi(rtName);
            }
        }
        /// <summary>
        /// 退款查询
        /// </summary>
        public static string BLLRoomsFangHuiMoney(string obzdid)
        {
            using (DBRooms dr = new DBRooms())
            {
                // Returns the refund amount as the string that DBRoomsFanHuiMoney produces.
                return dr.DBRoomsFanHuiMoney(obzdid);
            }
        }
        /// <summary>
        /// 开单时间查询
        /// </summary>
        public static string BLLRoomsKaiDangTime(string rtName)
        {
            using (DBRooms dr = new DBRooms())
            {
                return dr.DBRoomsKaiDangTime(rtName);
            }
        }
        /// 方法功能：包厢预定和服务员开单的事务处理
        /// 用途:包厢预定和服务员开单逻辑层事务处理
        /// 包厢预定和服务员开单共同需要修改包厢的状态，服务员开单需要插入账单
        public static void BLLRoomsRoomsType(CRooms cr, CBillConsume cbll)
        {
            //使用DA层中的事务处理类SqlHelpers中的BeginTransaction和CommitTransaction方法处理事务
            //处理事务时需要将增删改的DBRooms类，DBBillComsume类中的构造方法SqlHelpers公开化
            using SqlHelpers sqlh = new SqlHelpers();
            using DBRooms dr = new DBRooms(sqlh);
            using DBBillConsume dbb = new DBBillConsume(sqlh);
            try
            {
                // The transaction must be started before either write, because both dr and dbb
                // were built on sqlh and run their statements through it.
                sqlh.BeginTransaction();
                dr.DBRoomsUpdateSY(cr);
                // The bill insert is the second write; if it throws, the room status change above
                // is left uncommitted, because CommitTransaction is never reached.
                dbb.DBBillConsumeInsertList(cbll);
                // This is reached only when both writes succeed.
                sqlh.CommitTransaction();
            }
            catch (Exception ex)
            {
                // Rethrows the failure to the caller after the commit has been skipped.
                throw ex;
            }

        }

        /// <summary>
        /// 方法功能：查询服务员可开的包厢
        /// </summary>
        public static List<CRooms> BLLRoomsZY()
        {
            using (DBRooms dr = new DBRooms())
            {
                return dr.DBRoomsZY();
            }
        }

        /// <summary>
        /// 方法功能：查询预定动作可操作的包厢
        /// </summary>
        public static List<CRooms> BLLRoomsMH(string rName)
        {
            using (DBRooms dr = new DBRooms())
            {
                return dr.DBRoomsMH(rName);
            }
        }

        /// <summary>
        /// 释予包厢
        /// </summary>
        /// <returns></returns>
        public static DataSet BLLRoomsSY()
        {
            using (DBRooms dr = new DBRooms())
            {
                return dr.DBRoomsSY();
            }
        }

        //包厢管理弹出窗口信息添加方法
        public static void BLLRoomsInsert(CRooms r, int rtId, int Type)
        {
            //使用sqlhelpers类中的开启和提交事务
            //做增删改操作时需要将构建参数改为公共的
            using SqlHelpers sqlh = new SqlHelpers();
            using DBRooms dr = new DBRooms(sqlh);
            using DBRoomsType drt = new DBRoomsType(sqlh);
            try
            {
                // The room insert and the room-type count change share sqlh, so they are committed
                // together or not at all.
                sqlh.BeginTransaction();
                dr.DBRoomsInsert(r);
                // Type tells DBRoomsTypeUpdateAmount which way to move the count; the caller
                // chooses the value.
                drt.DBRoomsTypeUpdateAmount(rtId, Type);
                sqlh.CommitTransaction();
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// 包厢修改
        /// </summary>
        /// <param name="r"></param>
        public static void BLLRoomsUpdate(CRooms r)
        {
            using (DBRooms dr = new DBRooms())
            {
                dr.DBRoomsUpdate(r);
            }
        }

        /// <summary>
        /// 包厢删除
        /// </summary>
        /// <param name="rId"></param>
        public static void BLLRoomsDelete(int rId, int rtid, int type)
        {
            using SqlHelpers sqlh = new SqlHelpers();
            using DBRooms dbr = new DBRooms(sqlh);
            using DBRoomsType drt = new DBRoomsType(sqlh);
            try
            {
                sqlh.BeginTransaction();
                // This mirrors BLLRoomsInsert: the room is deleted and its type's count is
                // adjusted within one transaction, with type supplied by the caller.
                dbr.DBRoomsDelete(rId);
                drt.DBRoomsTypeUpdateAmount(rtid, type);
                sqlh.CommitTransaction();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 逻辑代码：查询出所有包厢
        /// </summary>
        /// <returns></returns>
        public static List<CRooms> BLLRoomsName()
        {
            using (DBRooms dbr = new DBRooms())
            {
                return dbr.DBRoomsName();
            }
        }

        /// <summary>
        /// 逻辑代码：通过包厢名称查询出该包厢的台位费
        /// </summary>
        public static string BLLRoomsTNameFHID(string rName)
        {
            using (DBRooms dbr = new DBRooms())
            {
                // Returns the table fee for the room name as the string that DBRoomsTNameFHID
                // produces.
                return dbr.DBRoomsTNameFHID(rName);
            }
        }

    }
}

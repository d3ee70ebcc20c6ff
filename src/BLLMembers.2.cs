/*
 * Acts as the business layer for members. Most methods open one DBMembers per call, forward to it,
 * and return its DataSet, list, string or flag unchanged. Four helpers build on the lookup
 * wrappers: they read one column from the first row of the first table and fall back to a default
 * when that table or row is absent. Balance transfer, point changes and registration are each a
 * single data-layer call, and this class adds no transaction of its own around them.
 */
using System;
using System.Collections.Generic;
using DA;
using Common;
using System.Data;

namespace BLL
{
    public static class BLLMembers
    {
        /// <summary>
        /// 获取最大会员编号
        /// </summary>
        /// <returns></returns>
        public static string BLLGetNewHY()
        {
            using (DBMembers db = new DBMembers())
            {
                // The new member number comes back as a string, exactly as DBGetNewHY produces it.
                return db.DBGetNewHY();
            }
        }
        /// <summary>
        /// 通过会员等级查询
        /// </summary>
        /// <returns></returns>
        public static DataSet BLLMembersQueryWithTitle()
        {
            using (DBMembers db = new DBMembers())
            {
                return db.DBMembersQueryWithTitle();
            }
        }
        /// <summary>
        /// 显示会员
        /// </summary>
        /// <returns></returns>
        public static DataSet BLLMembersQuery()
        {
            using (DBMembers db = new DBMembers())
            {
                return db.DBMembersQuery();
            }
        }
        /// <summary>
        /// 通过会员简拼查询
        /// </summary>
        /// <param name="spell"></param>
        /// <returns></returns>
        public static List<CMembers> BLLMembersQueryMsSpell(string spell)
        {
            using (DBMembers db = new DBMembers())
            {
                return db.DBMembersQueryMsSpell(spell);
            }
        }
        /// <summary>
        /// 通过会员ID查詢会员
        /// </summary>
        /// <param name="mId"></param>
        /// <returns></returns>
        public static DataSet BLLMembersIDQuery(string mId)
        {
            using (DBMembers db = new DBMembers())
            {
                // Forwards to DBMemberIDsQuery; the columns in the returned DataSet are whatever
                // that query selects.
                return db.DBMemberIDsQuery(mId);
            }
        }
        /// <summary>
        /// 通过会员电话查询会员
        /// </summary>
        /// <param name="PhoneNum"></param>
        /// <returns></returns>
        public static DataSet BLLMembersIDQueryPhoneNum(string PhoneNum)
        {
            using (DBMembers db = new DBMembers())
            {
                // Forwards to the phone-number lookup DBMemberNamesQueryPhoneNum, so the result is
                // keyed by phone number and not by member ID.
                return db.DBMemberNamesQueryPhoneNum(PhoneNum);
            }
        }
        /// <summary>
        /// 根据会员卡号查询会员ID
        /// </summary>
        /// <param name="mCardNum"></param>
        /// <returns></returns>
        public static DataSet BLLMembersCardNumTomIdQuery(string mCardNum)
        {
            using (DBMembers db = new DBMembers())
            {
                return db.DBMembersCardNumtomIdQuery(mCardNum);
            }
        }
        /// <summary>
        /// 通过会员ID查询会员卡号
        /// </summary>
        /// <param name="mCardNum"></param>
        /// <returns></returns>
        public static DataSet BLLMembersCardNumQuery(string mCardNum)
        {
            using (DBMembers db = new DBMembers())
            {
                // GetmCardNum and GetCarMoneyByCardNum call this with a member ID (mmId), whatever
                // the parameter name suggests.
                return db.DBMemberCardNumQuery(mCardNum);
            }
        }


        /// <summary>
        /// Reads mCardNum from row 0 of table 0. If the DataSet has no table or no row, the
        /// indexers throw IndexOutOfRangeException, which is swallowed, and "" is returned. A
        /// missing column (ArgumentException) or a null DataSet is not caught. A database null in
        /// mCardNum also yields "", because DBNull.ToString() gives an empty string.
        /// </summary>
        public static string GetmCardNum(string mmId)
        {
            string strCardNum = "";
            try
            {
                DataSet ds = BLLMembersCardNumQuery(mmId);
                strCardNum = ds.Tables[0].Rows[0]["mCardNum"].ToString();
            }
            catch (IndexOutOfRangeException) { }
            return strCardNum;
        }
        /// <summary>
        /// Same lookup as GetmCardNum but reads mMoney, with "0" as the default, so an unknown
        /// member ID returns "0". A database null balance returns "" rather than "0", because
        /// DBNull.ToString() is empty.
        /// </summary>
        public static string GetCarMoneyByCardNum(string mmId)
        {
            string strmMoney = "0";
            try
            {
                DataSet ds = BLLMembersCardNumQuery(mmId);
                strmMoney = ds.Tables[0].Rows[0]["mMoney"].ToString();
            }
            catch (IndexOutOfRangeException) { }
            return strmMoney;
        }
        /// <summary>
        /// Identical to GetCarMoneyByCardNum except that the source is BLLMembersCardNumQuery2
        /// (DBMembersQuery2).
        /// </summary>
        public static string GetCarMoneyByCardNum2(string mmId)
        {
            string strmMoney = "0";
            try
            {
                DataSet ds = BLLMembersCardNumQuery2(mmId);
                strmMoney = ds.Tables[0].Rows[0]["mMoney"].ToString();
            }
            catch (IndexOutOfRangeException) { }
            return strmMoney;
        }

        /// <summary>
        /// Identical to GetmCardNum except that the source is BLLMembersCardNumQuery2, so which
        /// record is found depends on DBMembersQuery2.
        /// </summary>
        public static string GetmCardNum2(string mmId)
        {
            string strCardNum = "";
            try
            {
                DataSet ds = BLLMembersCardNumQuery2(mmId);
                strCardNum = ds.Tables[0].Rows[0]["mCardNum"].ToString();
            }
            catch (IndexOutOfRangeException) { }
            return strCardNum;
        }


        /// <summary>
        /// 通过会员等级查询会员
        /// </summary>
        /// <param name="mgName"></param>
        /// <returns></returns>
        public static DataSet BLLMembersDJQuery(string mgName)
        {
            using (DBMembers db = new DBMembers())
            {
                return db.DBMemberDJsQuery(mgName);
            }
        }
        //==================
        #region
        /// <summary>
        /// 通过会员名称查询会员
        /// </summary>
        /// <param name="mgName"></param>
        /// <returns></returns>
        public static DataSet BLLMembersNameQuery(string mgName)
        {
            using (DBMembers db = new DBMembers())
            {
                return db.DBMemberNamesQuery(mgName);
            }
        }
        /// <summary>
        /// 根据会员ID查询号码
        /// </summary>
        /// <param name="mmId"></param>
        /// <returns></returns>
        public static DataSet BLLMembersCardNumQuery2(string mmId)
        {
            using (DBMembers db = new DBMembers())
            {
                // This is the source query for the two helpers whose names end in 2.
                return db.DBMembersQuery2(mmId);
            }
        }

        /// <summary>
        /// 查询会员ID
        /// </summary>
        /// <returns></returns>
        public static List<CMembers> BLLMembersQueryID()
        {
            using (DBMembers db = new DBMembers())
            {
                return db.DBMembersQueryID();
            }

        }
        #endregion  //DBMembersQueryID
        /// <summary>
        /// 余额转让
        /// </summary>
        /// <returns></returns>
        public static void BLLGiveMoney(string id1, decimal money, string id2, decimal money1)
        {
            using (DBMembers db = new DBMembers())
            {
                // The four arguments go through in the same order, id1, money, id2, money1; how
                // the two amounts are applied is decided by DBGiveMoney.
                db.DBGiveMoney(id1, money, id2, money1);
            }
        }
        /// <summary>
        /// 添加会员
        /// </summary>
        /// <param name="m"></param>
        public static void BLLMemberInsert(CMembers m)
        {
            using (DBMembers db = new DBMembers())
            {
                db.DBMemberInsert(m);
            }
        }
        /// <summary>
        /// 修改会员
        /// </summary>
        /// <param name="m"></param>
        public static void BLLMemberUpdate(CMembers m)
        {
            using (DBMembers db = new DBMembers())
            {
                db.DBMemberUpdate(m);
            }
        }
        /// <summary>
        /// 会员删除
        /// </summary>
        /// <param name="mId"></param>
        public static void BLLMembersDelete(string mId)
        {
            using (DBMembers db = new DBMembers())
            {
                db.DBMembersDelete(mId);
            }
        }
        /// <summary>
        /// 通过时间段查询会员的生日
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public static DataSet BLLMembersBirthday(DateTime start, DateTime end)
        {
            using (DBMembers db = new DBMembers())
            {
                return db.DBMembersBirthday(start, end);
            }
        }
        /// <summary>
        /// 会员添加积分
        /// </summary>
        /// <param name="mId"></param>
        /// <param name="point"></param>
        public static void BLLMembersUpPoint(string mId, int point)
        {
            using (DBMembers db = new DBMembers())
            {
                // point is an int here, while PointReduce below takes its points together with a
                // card number and a bill ID.
                db.DBMembersUpPoint(mId, point);
            }
        }
        /// <summary>
        /// 通过会员Id修改会员状态
        /// </summary>
        /// <param name="mId"></param>
        /// <param name="mState"></param>
        /// <returns></returns>
        public static bool BLLMembersUpState(string mId, string mState)
        {
            using (DBMembers db = new DBMembers())
            {
                // Returns the data layer's flag directly; this method adds no check of mState.
                return db.DBMembersUpState(mId, mState);
            }
        }

        /// <summary>
        /// 通过会员Id修改会员资金
        /// </summary>
        /// <param name="mId"></param>
        /// <param name="money"></param>
        /// <returns></returns>
        public static bool BLLMembersUpMoney(string mId, Double money)
        {
            using (DBMembers db = new DBMembers())
            {
                // The amount is a Double here, whereas BLLGiveMoney takes decimal; each value is
                // passed to the data layer as received.
                return db.DBMembersUpMoney(mId, money);
            }
        }

        /// <summary>
        /// 会员积分
        /// </summary>
        public static void BLLMemberPoint(string mId, Double moneyPay)
        {
            using (DBMembers dm = new DBMembers())
            {
                // moneyPay is the spent amount handed to DBMemberPoint; any conversion into points
                // happens there.
                dm.DBMemberPoint(mId, moneyPay);
            }
        }

        /// <summary>
        /// 功能说明：注册会员
        /// </summary>
        public static void AddMemberAndBills(CMembers m, CMemberPayBills bills)
        {
            using (DBMembers db = new DBMembers())
            {
                // The member and its payment bill go to the data layer in a single call, so both
                // are written by one data-layer method.
                db.AddMemberAndBills(m, bills);
            }
        }

        /// <summary>
        /// 根据用户ID 查询余额信息
        /// </summary>
        /// <param name="mId"></param>
        /// <returns></returns>
        public static string BLLMembersGetMoney(string mId)
        {
            using (DBMembers db = new DBMembers())
            {
                // The balance is returned as a string, as the GetCarMoneyByCardNum helpers also
                // do.
                return db.DBMembersGetMoney(mId);
            }
        }
        /// <summary>
        /// 修改地址
        /// </summary>
        /// <param name="mId"></param>
        /// <param name="addr1"></param>
        /// <param name="addr2"></param>
        /// <param name="addr3"></param>
        public static void BLLMembersUpAddress(string mId,
            string addr1, string addr2, string addr3)
        {
            using (DBMembers dbm = new DBMembers())
            {
                dbm.DBMembersUpAddress(mId, addr1, addr2, addr3);
            }
        }
        /// <summary>
        /// 根据用户的手机查找会员卡
        /// 功能说明：菜品的消费处理中，需要根据用户的手机查找会员卡
        /// </summary>

        public static DataSet BLLMembersphone(string telphone)
        {
            using (DBMembers dm = new DBMembers())
            {
                return dm.DBMemberQueryByPhone(telphone);
            }
        }
        /// <summary>
        /// 余额修改
        /// </summary>
        /// <param name="cardNum"></param>
        /// <param name="name"></param>
        /// <param name="nameSpell"></param>
        /// <param name="telephone"></param>
        /// <param name="sex"></param>
        public static void SureLoad(string cardNum, string name, string nameSpell, string telephone, string sex)
        {
            using (DBMembers dbm=new DBMembers ())
            {
                // All five values are passed positionally; their order must match
                // DBMembers.SureLoad.
                dbm .SureLoad(cardNum ,name,nameSpell ,telephone ,sex );
            }
        }
        /// <summary>
        /// 会员减积分
        /// </summary>
        public static int PointReduce(string cardNum, int mPoint, string obId)
        {
            using (DBMembers dm = new DBMembers())
            {
                // Returns the int from DBMembers.PointReduce unchanged; its meaning (count or
                // status) is set there.
                return dm.PointReduce(cardNum, mPoint,  obId);
            }
        }
    }
}

/*
 * Forwards member operations to DBMembers. These cover new id generation, queries by id, phone,
 * card number, grade, name, spelling and birthday range, balance and point changes, money
 * transfers, address and state updates, and a combined insert of a member with a top-up. Each
 * forwarding method opens and disposes its own DBMembers. Four helpers, GetmCardNum,
 * GetCarMoneyByCardNum and their 2 variants, call a card query and read one field from the first
 * row. When there is no row they return a default string instead; other errors reach the caller.
 */
using System;
using System.Data;

using System.Collections.Generic;
using CashRegister.Common;
using DA;

namespace BLL
{
    public static class BLLMembers
    {
        public static string BLLGetNewHY()
        {
            using (DBMembers dbmembers=new DBMembers () )
            {
                return dbmembers.DBGetNewHY();
            }
        }

        /// <summary>
        /// Same kind of member listing as BLLMembersQuery below, but through
        /// DBMembersQueryWithTitle.
        /// </summary>
        public static DataSet BLLMembersQueryWithTitle()
        {
            using (DBMembers db = new DBMembers())
            {
                return db.DBMembersQueryWithTitle();
            }
        }

        public static DataSet BLLMembersQuery()
        {
            using (DBMembers db = new DBMembers())
            {
                return db.DBMembersQuery();
            }
        }

        public static List<CMembers> BLLMembersQueryMsSpell(string spell)
        {
            using (DBMembers mm = new DBMembers())
            {
                return mm.DBMembersQueryMsSpell(spell);
            }
        }

        public static DataSet BLLMembersIDQuery(string mId)
        {
            using (DBMembers mm = new DBMembers())
            {
                return mm.DBMemberIDsQuery(mId);
            }
        }
        //取输入手机号的会员信息
        public static DataSet BLLMembersIDQueryPhoneNum(string PhoneNum)
        {
            using (DBMembers mm = new DBMembers())
            {
                return mm.DBMemberNamesQueryPhoneNum(PhoneNum);
            }
        }
        //取会员卡号的会员信息
        public static DataSet BLLMembersCardNumTomIdQuery(string mCardNum)
        {
            using (DBMembers mm = new DBMembers())
            {
                return mm.DBMembersCardNumtomIdQuery(mCardNum);
            }
        }

        public static DataSet BLLMembersCardNumQuery(string mCardNum)
        {
            using (DBMembers mm = new DBMembers())
            {
                return mm.DBMemberCardNumQuery(mCardNum);
            }
        }

        public static string GetmCardNum(string mmId)
        {
            // Returned as is if the query has no rows, so an empty string means not found; a failed
            // query throws to the caller.
            string mCardNum = "";
            try
            {
                // The argument, named mmId, is passed as the card-number argument of
                // BLLMembersCardNumQuery.
                DataSet ds = BLLMembersCardNumQuery(mmId);
                // Only the first row is read; an empty result throws on Rows[0], and the catch
                // takes only that.
                mCardNum = ds.Tables[0].Rows[0]["mCardNum"].ToString();
            }
            catch (IndexOutOfRangeException) { }
            return mCardNum;
        }

        public static string GetCarMoneyByCardNum(string mmId)
        {
            // Starts as the string "0", so a card that is not found shows a zero balance rather
            // than an empty string.
            string cardMoney = "0";
            try
            {
                DataSet ds = BLLMembersCardNumQuery(mmId);
                cardMoney = ds.Tables[0].Rows[0]["mMoney"].ToString();
            }
            catch (IndexOutOfRangeException) { }
            return cardMoney;
        }


        public static string GetCarMoneyByCardNum2(string mmId)
        {
            string cardMoney = "0";
            try
            {
                // Same as GetCarMoneyByCardNum but reads through BLLMembersCardNumQuery2, which
                // uses DBMembersQuery2.
                DataSet ds = BLLMembersCardNumQuery2(mmId);
                cardMoney = ds.Tables[0].Rows[0]["mMoney"].ToString();
            }
            catch (IndexOutOfRangeException) { }
            return cardMoney;
        }
        public static string GetmCardNum2(string mmId)
        {
            string mCardNum = "";
            try
            {
                DataSet ds = BLLMembersCardNumQuery2(mmId);
                mCardNum = ds.Tables[0].Rows[0]["mCardNum"].ToString();
            }
            catch (IndexOutOfRangeException) { }
            return mCardNum;
        }


        public static DataSet BLLMembersDJQuery(string mgName)
        {
            using (DBMembers db = new DBMembers())
            {
                return db.DBMemberDJsQuery(mgName);
            }
        }

        public static DataSet BLLMembersNameQuery(string mgName)
        {
            using (DBMembers db = new DBMembers())
            {
                return db.DBMemberNamesQuery(mgName);
            }
        }
        public static DataSet BLLMembersCardNumQuery2(string mmId)
        {
            using (DBMembers mm = new DBMembers())
            {
                return mm.DBMembersQuery2(mmId);
            }
        }

        public static List<CMembers> BLLMembersQueryID()
        {
            using (DBMembers db = new DBMembers())
            {
                return db.DBMembersQueryID();
            }
        }

        /// <summary>
        /// Both ids and both amounts go to one DBGiveMoney call on a single DBMembers, in the order
        /// given.
        /// </summary>
        public static void BLLGiveMoney(string id1, decimal money, string id2, decimal money1)
        {
            using (DBMembers db = new DBMembers())
            {
                db.DBGiveMoney(id1, money, id2, money1);
            }
        }

        public static void BLLMemberInsert(CMembers m)
        {
            using (DBMembers db = new DBMembers())
            {
                db.DBMemberInsert(m);
            }
        }

        public static void BLLMemberUpdate(CMembers m)
        {
            using (DBMembers db = new DBMembers())
            {
                db.DBMemberUpdate(m);
            }
        }

        public static void BLLMembersDelete(string mId)
        {
            using (DBMembers db = new DBMembers())
            {
                db.DBMembersDelete(mId);
            }
        }

        public static DataSet BLLMembersBirthday(DateTime start, DateTime end)
        {
            using (DBMembers member = new DBMembers())
            {
                return member.DBMembersBirthday(start, end);
            }
        }

        public static void BLLMembersUpPoint(string mId, int point)
        {
            using (DBMembers db = new DBMembers())
            {
                db.DBMembersUpPoint(mId, point);
            }
        }

        public static bool BLLMembersUpState(string mId, string mState)
        {
            using (DBMembers db = new DBMembers())
            {
                return db.DBMembersUpState(mId, mState);
            }
        }

        /// <summary>
        /// Returns the data layer's success flag; money is a double here, while the transfer above
        /// takes decimals.
        /// </summary>
        public static bool BLLMembersUpMoney(string mId, double money)
        {
            using (DBMembers db = new DBMembers())
            {
                return db.DBMembersUpMoney(mId, money);
            }
        }

        /// <summary>
        /// moneyPay is passed as a double, and any point calculation from it happens in
        /// DBMemberPoint.
        /// </summary>
        public static void BLLMemberPoint(string mId, double moneyPay)
        {
            using (DBMembers member=new DBMembers() )
            {
                member.DBMemberPoint(mId, moneyPay);
            }
        }

        /// <summary>
        /// Hands the member and the top-up bill over in one data-layer call, unlike
        /// BLLMemberPayBills.Add, which inserts only the bill.
        /// </summary>
        public static void AddMemberAndBills(CMembers m, CMemberPayBills bills)
        {
            using (DBMembers member=new DBMembers () )
            {
                member.AddMemberAndBills(m, bills);
            }
        }

        public static string BLLMembersGetMoney(string mId)
        {
            using (DBMembers mm = new DBMembers())
            {
                return mm.DBMembersGetMoney(mId);
            }
        }

        public static void  BLLMembersUpAddress(string mId, string addr1, string addr2, string addr3)
        {
            using (DBMembers m = new DBMembers())
            {
               m.DBMembersUpAddress(mId, addr1, addr2, addr3);
            }
        }

        public static DataSet BLLMembersphone(string telphone)
        {
            using (DBMembers db = new DBMembers())
            {
                return db.DBMemberQueryByPhone(telphone);
            }
        }

        /// <summary>
        /// Takes the member fields as separate strings rather than as a CMembers.
        /// </summary>
        public static void SureLoad(string cardNum,string name,string nameSpell,string telephone,string sex)
        { 
            using(DBMembers db = new DBMembers())
            {
                db.SureLoad(cardNum,name,nameSpell,telephone,sex);
            }
        }

        public static int PointReduce(string cardNum, int mPoint, string obId)
        { 
            using(DBMembers db = new DBMembers())
            {
                // Returns the data layer's integer for deducting mPoint from the member with
                // cardNum, passing obId along.
                return db.PointReduce(cardNum, mPoint,obId);
            }
        }
    }
}

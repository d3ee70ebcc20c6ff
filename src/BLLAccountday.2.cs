/*
 * Wraps the day-end account data calls so callers get a result plus an error text instead of an
 * exception. Each method creates its own DBAccountday and runs one call inside a using block. On
 * any exception it copies the exception's text into message and returns the default result: 0, an
 * empty DataTable, or false.
 */
using System;
using System.Data;
using DA;
using Common;

namespace BLL
{
    public class BLLAccountday
    {
        /// <summary>
        /// 插入日结帐记录
        /// </summary>
        /// <param name="cacc"></param>
        /// <returns></returns>
        public static int T_Account_date_Insert(CTaccount_date cacc, out string message)
        {
            // Stays 0 when the insert throws, so a 0 result with a non-empty message signals
            // failure to the caller.
            int result = 0;
            message = string.Empty;
            DBAccountday db = new DBAccountday();
            try
            {
                using (db)
                {
                    result = db.T_Account_date_Insert(cacc);
                }
            }
            catch (Exception ex)
            {
                db.Dispose();
                message = ex.Message;
            }
 
            return result;
        }

        public static DataTable GetAccountByDate(DateTime startdate, DateTime enddate, out string message)
        {
            // Starts as an empty table so the caller gets a non-null DataTable even when the query
            // throws.
            DataTable dtAccount = new DataTable();
            message = string.Empty; 
            DBAccountday db = new DBAccountday();
                      try
            {
                using (db)
                {
                    // message can be filled here by the data layer through ref, or later by the
                    // catch block; an empty message means neither reported an error.
                    dtAccount = db.GetAccountByDate(startdate, enddate,ref message);
                }
            }
            catch (Exception ex)
            {
                db.Dispose();
                message = ex.Message;
            }
            return dtAccount;
        }

        public static bool DelAccountDayByID(int id, out string message) 
        {
            // Stays false if the delete throws; otherwise it holds the data layer's answer.
            bool result = false;
            message = string.Empty;
            DBAccountday db = new DBAccountday();
            try
            {
                using (db)
                {
                    result=db.DelAccountDayByID(id); 
                }
            }
            catch (Exception ex)
            {
                db.Dispose();
                message = ex.Message;
            }
            return result;
        }
    }
}

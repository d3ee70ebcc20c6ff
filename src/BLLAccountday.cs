/*
 * Turns daily-account data calls into calls that report failure through a message instead of an
 * exception. Each method creates a DBAccountday, disposes it through a using block, and on an
 * exception returns a default result with the exception text in message. Callers should test
 * message, or the default result, to tell a failure from a real empty answer.
 */
using System;

using System.Data;
using DA;
using CashRegister.Common;


namespace BLL
{
    public class BLLAccountday
    {
        /// <summary>
        /// 插入一条数据库
        /// </summary>
        public static int T_Account_date_Insert(CTaccount_date cacc,out string message)
        {
            // Stays 0 if the insert throws, so 0 together with a non-empty message marks a failed
            // insert.
            int result = 0;
            message = String.Empty;
            // Created before try, so an exception from the constructor is not caught here and
            // reaches the caller.
            DBAccountday acc = new DBAccountday();

            try
            {
                using (acc)
                {
                    result = acc.T_Account_date_Insert(cacc);
                }
            }
            catch (Exception ex)
            {
                acc.Dispose();
                message = ex.Message;
            }
            return result;
        }
        /// <summary>
        /// 通过时间查询对应账单
        /// </summary>
      public static DataTable GetAccountByDate(DateTime startdate,DateTime enddate,out string message)
        {
            // Starts as an empty table, so a failed query hands back an empty table rather than
            // null.
            DataTable result=new DataTable ();
            message=String .Empty ;
            DBAccountday acc=new DBAccountday ();
            try
            {                
                using (acc)
                {
                    // message is passed by ref so the data layer may fill it; if an exception
                    // follows, the catch replaces it with the exception text.
                    result=acc.GetAccountByDate(startdate,enddate,ref message);                    
                }
            }
            catch (Exception ex)
            {
                acc.Dispose();
                message = ex.Message;
            }
               return result;            
        }

      public static bool DelAccountDayByID(int id,out string message)
      {
          // Stays false when the delete throws, matching the false a failed delete would return.
          bool result = false;
          message = String.Empty;
          DBAccountday acc = new DBAccountday();
          try
          {
              using (acc)
              {
                  result = acc.DelAccountDayByID(id);
              }
          }
          catch (Exception ex)
          {
              acc.Dispose();
              message = ex.Message;
          }
          return result;
      }
    }
}

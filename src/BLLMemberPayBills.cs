/*
 * Handles member top-up records. It adds one record, totals the top-ups for a date and for the
 * time before it, and returns a detail DataSet filtered by a where string. Each call creates and
 * disposes its own DBMemberPayBills.
 */
using System;
using System.Data;
using CashRegister.Common;
using DA;

namespace BLL
{
  public   class BLLMemberPayBills
    {
      /// <summary>
      /// 增加一条数据
      /// </summary>
      /// <returns></returns>
      public static int Add(CMemberPayBills payBills)
      {
          // Returns whatever integer DBMemberPayBills.Add gives back.
          using (DBMemberPayBills dbMemberPayBills = new DBMemberPayBills())
          {
              return dbMemberPayBills.Add(payBills);
          }
      }

        /// <summary>
        /// 根据当前时间查询当天充值的总额
        /// </summary>
        public static decimal GetAllRechargeMoney(DateTime date)
        {
            using (DBMemberPayBills dbMemberPayBills = new DBMemberPayBills())
            {
                return   dbMemberPayBills.GetAllRechargeMoney(date);
            }
        }

        /// <summary>
        /// 当天以前的总额
        /// </summary>
        /// <returns></returns>
        public static decimal GetAllRechargeMoneyHistory(DateTime date)
        {
            using (DBMemberPayBills dbMemberPayBills = new DBMemberPayBills())
            {
                return dbMemberPayBills.GetAllRechargeMoneyHistory(date);
            }
        }

        /// <summary>
        /// 获取充值详细表
        /// </summary>
        public static DataSet GetPayDetail(string strWhere)
        {
            using (DBMemberPayBills dbMemberPayBills = new DBMemberPayBills())
            {
                // strWhere is handed to the data layer unchanged, and its form is set there.
                return dbMemberPayBills.GetPayDetail(strWhere);
            }
        }

    }
}

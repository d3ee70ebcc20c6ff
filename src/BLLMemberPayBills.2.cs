/*
 * Passes member payment records and recharge totals between the UI and DBMemberPayBills. Each
 * method opens a new instance, returns its result unchanged and disposes it afterwards.
 */
using System;
using System.Data;
using DA;
using Common;
namespace BLL
{
    public class BLLMemberPayBills
    {
        /// <summary>
        /// 支付消费的相关信息
        /// </summary>
        public static int Add(CMemberPayBills payBills)
        {
            using (DBMemberPayBills dbps = new DBMemberPayBills())
            {
                // Returns the int from the data layer's Add unchanged.
                return dbps.Add(payBills);
            }
        }
        /// <summary>
        /// 查询充值总金额
        /// </summary>
        public static decimal GetAllRechargeMoney(DateTime date)
        {
            using (DBMemberPayBills dbps = new DBMemberPayBills())
            {
                return dbps.GetAllRechargeMoney(date);
            }
        }
        public static decimal GetAllRechargeMoneyHistory(DateTime date)
        {
            using (DBMemberPayBills dbps = new DBMemberPayBills())
            {
                // Same DateTime input as GetAllRechargeMoney but calls the history variant, so
                // both totals can be read separately.
                return dbps.GetAllRechargeMoneyHistory(date);
            }
        }

        public static DataSet GetPayDetail(string strWhere)
        {
            using (DBMemberPayBills dbps = new DBMemberPayBills())
            {
                // strWhere is passed on unchanged as the filter for the detail DataSet.
                return dbps.GetPayDetail(strWhere);
            }
        }
    }
}

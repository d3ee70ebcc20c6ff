/*
 * Saves one CopPayType through DBopPayType and returns its int result, and reads a DataSet of pay
 * types for an obid string, using one disposed data object per call.
 */
using DA;
using CashRegister.Common;
using System.Data;


namespace BLL
{
    /// <summary>
    /// 读取支付方式
    /// </summary>
    public class BLLopPayType
    {
        public static int BLLOpPayTypeinsert(CopPayType ot)
        {
            using (DBopPayType dbo = new DBopPayType())
            {
               return dbo.DBopPayTypeInsert(ot);
            }
        }
        
        public static DataSet BLLSelectPayType(string obid)
        {
            using (DBopPayType dbo = new DBopPayType())
            {
                return dbo.DBSelectOpPayType(obid);
            }
        }

    }
}

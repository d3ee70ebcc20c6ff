/*
 * Adds and reads payment-type records through a new DBopPayType for each call, returning results
 * unchanged.
 */
using DA;
using Common;
using System.Data;

namespace BLL
{
    public class BLLopPayType
    {
        public static int BLLOpPayTypeinsert(CopPayType ot)
        {

            using (DBopPayType opt = new DBopPayType())
            {
                // Returns the int from DBopPayTypeInsert to the caller.
                return opt.DBopPayTypeInsert(ot);
            }
         }

        public static DataSet BLLSelectPayType(string obid)
        {
            using (DBopPayType opt = new DBopPayType())
            {
                // obid is passed on unchanged, and the rows come back as a DataSet.
                return opt.DBSelectOpPayType(obid);
            }
        }
    }
}

/*
 * Instance-based wrapper that hands each bill, front, deleted-item, pay-type and member call
 * straight to one RetreatFoodDal created with the object, and returns its result.
 */
using System.Data;
using Common;

namespace BLL
{
    public class RetreatFoodBLL
    {
        /// <summary>
        /// Created once per RetreatFoodBLL, so every method on that instance uses the same
        /// RetreatFoodDal.
        /// </summary>
        DA.RetreatFoodDal rd = new DA.RetreatFoodDal();

        public bool UpdateopClientPayAfterRetreat(COpenBills cOpenBills,decimal Money,int msAmount)
        {

            return rd.UpdateopClientPayAfterRetreat(cOpenBills,Money,msAmount);
        }

        public bool UpdateFrontByID(CFront cFront)
        {
            return rd.UpdateFrontByID(cFront);
        }


        public bool InSertIntoDeleteBillItem(CDeleteBillItem cDeleteBillItem)
        {

            return rd.InSertIntoDeleteBillItem(cDeleteBillItem);
        }

        public DataSet SelectPayTypeById(CopPayType copPayType)
        {

            return rd.SelectPayTypeById(copPayType);
        }

        /// <summary>
        /// Although the name describes an update, it returns the DataSet produced by the data layer
        /// unchanged.
        /// </summary>
        public DataSet UpdateMMoneyById(Members members, decimal money)
        {

            return rd.UpdateMMoneyById(members, money);

        }

    }
}

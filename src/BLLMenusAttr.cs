/*
 * Passes menu attribute reads and writes to DBMenusAttr, opening a fresh instance for each call
 * and disposing it when the call returns or throws. The only logic of its own is the blank entry
 * GetStringList puts first.
 */
using System.Collections.Generic;
using DA;
using CashRegister.Common;

namespace BLL
{
  public   class  BLLMenusAttr
    {
      
        public static int Add(List<CMenusAttr> cmas)
        {

            using (DBMenusAttr dbm = new DBMenusAttr ())
            {
                return dbm.AddList(cmas);
            }
        }

        public static List<CMenusAttr> GetAttrs(int menuId)
        {
            using (DBMenusAttr dbm = new DBMenusAttr())
            {
                return dbm.DBMenusAttrQuery(menuId);
            }
        }

        public static CMenusAttr GetById(int id)
        {
            using (DBMenusAttr dbm = new DBMenusAttr())
            {
                return dbm.GetAttrById(id);
            }
        }

        public static int Update(CMenusAttr cma)
        {
            using (DBMenusAttr dbm = new DBMenusAttr())
            {
                return dbm.Update(cma);
            }
        }

        public static List<string> GetStringList()
        {
            using (DBMenusAttr dbm = new DBMenusAttr())
            {
                List<string> tmpList = dbm.GetStringList();
                // Puts an empty string at index 0 ahead of the data layer's entries, so the result
                // has one more item than was returned; for example A, B comes back as an empty
                // string, A, B.
                tmpList.Insert(0, "");

                return tmpList;
            }

        }
    }
}

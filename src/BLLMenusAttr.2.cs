/*
 * Menu attribute access. Each static method uses a short-lived DBMenusAttr, and GetStringList also
 * adjusts the list it returns.
 */
namespace BLL
{
    using Common;
    using DA;
    using System.Collections.Generic;

    public class BLLMenusAttr
    {
         
        public static int Add(List<CMenusAttr> cmas)
        {
            using (DBMenusAttr dba = new DBMenusAttr())
            {
                // Passes the whole list to AddList in one call and returns the int that AddList
                // gives back.
                return dba.AddList(cmas);
            }
        }
         
        public static List<CMenusAttr> GetAttrs(int menuId)
        {
            using (DBMenusAttr dba = new DBMenusAttr())
            {
                return dba.DBMenusAttrQuery(menuId);
            }
        }
         
        public static CMenusAttr GetById(int id)
        {
            using (DBMenusAttr dba = new DBMenusAttr())
            {
                return dba.GetAttrById(id);
            }
        }
         
        public static int Update(CMenusAttr cma)
        {
            using (DBMenusAttr dba = new DBMenusAttr())
            {
                return dba.Update(cma);
            }
        }
         
        public static List<string> GetStringList()
        {
            using (DBMenusAttr dba = new DBMenusAttr())
            {
                List<string> list = dba.GetStringList();
                // Puts an empty string at index 0, so a list of three entries comes back with four
                // and every original entry shifts up by one position.
                list.Insert(0, "");
                return list;
            }
        }

        public BLLMenusAttr()
        {
        }
    }
}

/*
 * Fetches the list of room types for the main screen through DA.DBZhuJieMian, disposing it after
 * the call.
 */
using CashRegister.Common;
using System.Collections.Generic;

namespace BLL
{
    public static class BLLZhuJieMian
    {
        /// <summary>
        /// 主页面模块查询
        /// </summary>
        /// <returns></returns>
        public static List<CRoomType> BllQueryzhu()
        {
            using (DA.DBZhuJieMian dbzjm = new DA.DBZhuJieMian())
            {
                return dbzjm.DBQueryZhuJieMian();
            }
        }
    }
}

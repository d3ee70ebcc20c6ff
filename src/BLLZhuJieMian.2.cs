/*
 * Returns the List<CRoomType> from DBQueryZhuJieMian through a new DBZhuJieMian that is disposed
 * afterwards.
 */
using System.Collections.Generic;
using DA;
using Common;
namespace BLL
{
    public static class BLLZhuJieMian
    {
        public static List<CRoomType> BllQueryzhu()
        {

           using( DBZhuJieMian dbzhu=new DBZhuJieMian())
           {
            return dbzhu.DBQueryZhuJieMian();
               
           }
        }
    }
}

/*
 * Returns the DataSet from DBMenusTiao.DBMenusTiaoserch unchanged and disposes the data object
 * afterwards.
 */
using System.Data;
using DA;

namespace BLL
{
    public static class BLLMenusTiao
    {
        public static DataSet BLLMenusTiaoserch()
        {
            using (DBMenusTiao dbmt = new DBMenusTiao())
            {
                return dbmt.DBMenusTiaoserch();
            }
        }
    }
}

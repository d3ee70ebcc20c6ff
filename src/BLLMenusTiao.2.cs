/*
 * Exposes one query that opens a DBMenusTiao, returns its DataSet and disposes the object.
 */
using DA;
using Common;
using System.Data;


namespace BLL
{
    public static class BLLMenusTiao
    {
        public static DataSet BLLMenusTiaoserch()
        {
            using (DBMenusTiao db = new DBMenusTiao())
            {
                return db.DBMenusTiaoserch();
            }
        }

    }
}

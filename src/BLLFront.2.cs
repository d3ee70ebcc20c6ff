/*
 * Front-desk operations. BLLGetNewQT fetches a string from DBFront, and BLLFrontInsert writes a
 * CFront and updates menu stock. Those two writes go through a DBFront and a DBMenus that share
 * one SqlHelpers, so they sit in one transaction begun before the first write.
 */
namespace BLL
{
    using Common;
    using DA;
    using System;

    public static class BLLFront
    {
         
        public static string BLLGetNewQT()
        {
            using (DBFront dbf = new DBFront())
            {
                return dbf.DBGetNewQT();
            }
        }
         
        public static void BLLFrontInsert(CFront f, CMenus m)
        {
            using SqlHelpers sh = new SqlHelpers();
            using DBFront dbf = new DBFront(sh);
            using DBMenus dbm = new DBMenus(sh);
            try
            {
                sh.BeginTransaction();
                dbf.DBFrontInsert(f);
                // Stock is updated with the CMenus m passed alongside the front record; the two
                // objects are not cross-checked here.
                dbm.DBMenusUpdataStock(m);
                // Commit only after both writes succeed; the using declarations dispose all three objects.
                sh.CommitTransaction();
            }
            catch (Exception)
            {
                throw;
            }
        }

    }
}

/*
 * Static pass-throughs for destination records. Every method builds its own DBDestines, calls the
 * data-access method with the matching name and disposes it before returning, so no state or
 * transaction spans two calls.
 */
namespace BLL
{
    using Common;
    using DA;
    using System.Collections.Generic;

    public class BLLDestines
    {
         
        public static List<CDestines> BLLDestinesQuery()
        {
            using (DBDestines dbd = new DBDestines())
            {
                return dbd.DBDestinesQuery();
            }
        }
         
        public static void BLLDestinesInsert(CDestines cd)
        {
            using (DBDestines dbd = new DBDestines())
            {
                dbd.DBDestinesInsert(cd);
            }
        }
         
        /// <summary>
        /// Deletion is keyed by the name string tName rather than a numeric id, while
        /// BLLDestinesUpdate identifies the row by did.
        /// </summary>
        public static void BLLDestinesDelete(string tName)
        {
            using (DBDestines dbd = new DBDestines())
            {
                dbd.DBDestinesDelete(tName);
            }
        }
         
        public static void BLLDestinesUpdate(CDestines d, int did)
        {
            using (DBDestines dbd = new DBDestines())
            {
                dbd.DBDestinesUpdate(d, did);
            }
        }
         
        public static List<CDestines> DBDestinesNameQuery(string cName)
        {
            using (DBDestines dbd = new DBDestines())
            {
                return dbd.DBDestinesNameQuery(cName);
            }
        }
         
        /// <summary>
        /// Despite the ID in its name, the lookup key passed through is the string tName.
        /// </summary>
        public static List<CDestines> DBDestinesIDQuery(string tName)
        {
            using (DBDestines dbd = new DBDestines())
            {
                return dbd.DBDestinesIDQuery(tName);
            }
        }
    }
}

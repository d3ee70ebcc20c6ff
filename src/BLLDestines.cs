/*
 * Handles table reservations. It lists them, inserts them, updates one by did, deletes by tName,
 * and looks them up by cName or by tName. Each call goes through its own DBDestines, opened and
 * disposed in a using block.
 */

using System.Collections.Generic;
using CashRegister.Common;
using DA;

namespace BLL
{
    public class BLLDestines
    {
        public static List<CDestines> BLLDestinesQuery()
        {
            using (DBDestines db=new DBDestines () )
            {
                return db.DBDestinesQuery();
            }
        }

        public static void BLLDestinesInsert(CDestines cd)
        {
            using (DBDestines dd=new DBDestines () )
            {
                dd.DBDestinesInsert(cd);
            }
        }

        /// <summary>
        /// Deletes by the tName string, while the update below takes the numeric did.
        /// </summary>
        public static void BLLDestinesDelete(string tName)
        {
            using (DBDestines dd = new DBDestines())
            {
                dd.DBDestinesDelete(tName);
            }
        }

        /// <summary>
        /// The changed reservation and the did of the one to replace are passed separately.
        /// </summary>
        public static void BLLDestinesUpdate(CDestines d,int did)
        {
            using (DBDestines dd=new DBDestines () )
            {
                dd.DBDestinesUpdate(d,did);
            }
        }

        public static List<CDestines> DBDestinesNameQuery(string cName)
        {
            using (DBDestines dd = new DBDestines())
            {
                return dd.DBDestinesNameQuery(cName);
            }
        } 
        /// <summary>
        /// Carries a DB prefix but is a business-layer method; despite the ID in its name, it takes
        /// the tName string.
        /// </summary>
        public static List<CDestines> DBDestinesIDQuery(string tName)
        {
            using (DBDestines dd = new DBDestines())
            {
                return dd.DBDestinesIDQuery(tName);
            }
        }
    }
}

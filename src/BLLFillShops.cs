/*
 * Handles suppliers: listing them, searching by spell string, looking them up by lName, deleting
 * by id, and inserting and updating. Each call is forwarded through its own DBFillShops, opened
 * and disposed in a using block.
 */
using System.Collections.Generic;
using CashRegister.Common;
using DA;
namespace BLL
{
    public static class BLLFillShops
    {
        public static List<CFillShops> BLLFillShopsQuery()
        {
            using (DBFillShops db = new DBFillShops())
            {
                return db.DBFillShopsQuery();
            }
        }

        /// <summary>
        /// The spell string is passed to the data layer unchanged, and the matching is decided
        /// there.
        /// </summary>
        public static List<CFillShops> BLLFillShopsSpell(string spell)
        {
            using (DBFillShops db = new DBFillShops())
            {
                return db.DBFillShopsSpell(spell);
            }
        }

        public static List<CFillShops> BLLFillShopXX(string lName)
        {
            using (DBFillShops db = new DBFillShops())
            {
                return db.DBFillShopXX(lName);
            }
        }

        /// <summary>
        /// Deletes by numeric id, while the lookups above take strings.
        /// </summary>
        public static void BLLFillShopIdDelete(int fsId)
        {
            using (DBFillShops db = new DBFillShops())
            {
                db.DBFillShopIdDelete(fsId);
            }
        }

        public static void BLLFillShopsInsert(CFillShops fs)
        {
            using (DBFillShops db=new DBFillShops () )
            {
                db.DBFillShopsInsert(fs);
            }
        }

        public static void BLLFillShopsUpdate(CFillShops fs)
        {
            using (DBFillShops db = new DBFillShops())
            {
                db.DBFillShopsUpdate(fs);
            }
        }
    }
}

/*
 * Forwards recipe operations to DBBom. These cover listing recipes, reading one recipe in standard
 * or plain form, insert, update and delete, a dish-name check, a dish-id lookup, ingredient
 * quantities for a dish, and name searches. Each method opens its own DBBom in a using block and
 * returns its result unchanged. No connection or state carries over from one call to the next, so
 * two calls never share a transaction.
 */
using CashRegister.Common;
using System.Collections.Generic;
using DA;

namespace BLL
{
    public class BLLBom
    {
        public static List<CBom> BLLBomQuery()
        {
            using (DBBom db = new DBBom())
            {
                return db.DBBomQuery();
            }

        }
        /// <summary>
        /// Overload of BLLBomQuery: with no argument it lists every CBom, and with a recipe id it
        /// returns the CBomStandard form; BLLNormalQuery returns the plain CBom for the same id.
        /// </summary>
        public static CBomStandard BLLBomQuery(string bomid)
        {
            using (DBBom db = new DBBom())
            {
                return db.DBBomQuery(bomid);
            }

        }
        public static CBom BLLNormalQuery(string bomid)
        {
            using (DBBom db = new DBBom())
            {
                return db.DBNormalQuery(bomid);
            }

        }

        public static void BLLBomInsert(CBomStandard c)
        {

            using (DBBom db = new DBBom())
            {
                db.DBBomInsert(c);
            }


        }

        public static void BLLBomUpdate(CBomStandard cs)
        {
            using (DBBom db = new DBBom())
            {
                db.DBBomUpdate(cs);
            }

        }

        public static void BLLBomDelete(string guid)
        {
            using (DBBom db = new DBBom())
            {
                db.DBBomDelete(guid);
            }

        }

        /// <summary>
        /// Returns the data layer's bool for the given dish name unchanged.
        /// </summary>
        public static bool BLLMenuQuery(string insertedMenuName)
        {
            using (DBBom db = new DBBom())
            {
                return db.DBBomMenuQuery(insertedMenuName);
            }
        }

        public static int BLLMenuMsIdQuery(string insertedMenuName)
        {
            using (DBBom db = new DBBom())
            {
                return db.DBMenuMsIdQuery(insertedMenuName);
            }
        }

        /// <summary>
        /// Takes a dish id, such as the one BLLMenuMsIdQuery returns for a name.
        /// </summary>
        public static List<CBomStandard> BLLBomQtyQuery(int msId)
        {
            using (DBBom db = new DBBom())
            {
                return db.DBBomQtyQuery(msId);
            }
        }

        public static List<CBom> BLLMenuNameLike(string s0, string s1, string s2)
        {
            using (DBBom bom = new DBBom())
            {
                return bom.DBMenuNameLike(s0, s1, s2);
            }

        }
        /// <summary>
        /// Carries a DB prefix but is a business-layer method; it opens its own DBBom like the
        /// rest.
        /// </summary>
        public static List<CBom> DBBomNamebyMenuId(int menuid)
        {
            using (DBBom bom = new DBBom())
            {
                return bom.DBBomNamebyMenuId(menuid);
            }

        }
        public static List<CBom> BLLBomNameLike(string a0, string a1, string a2)
        {
            using (DBBom bom = new DBBom())
            {
                return bom.DBBomNameLike(a0, a1, a2);
            }

        }
        /// <summary>
        /// Passes the s strings first and the a strings second, in the same order that
        /// BLLMenuNameLike and BLLBomNameLike take them separately.
        /// </summary>
        public static List<CBom> BLL_BM_NameLike(string s0, string s1, string s2, string a0, string a1, string a2)
        {
            using (DBBom bom = new DBBom())
            {
                return bom.DB_BM_NameLike(s0, s1, s2, a0, a1, a2);
            }

        }
    }
}

/*
 * Handles member grades through DBMemberGrade. It lists grades, looks up a grade's points, id,
 * discount and name, and inserts, updates and deletes grades. It also checks whether a grade may
 * be deleted. Each call uses its own DBMemberGrade. BLLMemberGradeDelete does not call that check,
 * so a caller that wants it runs BLLMemberDeleteCheck first.
 */
using CashRegister.Common;
using System.Collections.Generic;
using DA;

namespace BLL
{
    public static class BLLMemberGrade
    {
        public static List<CMemberGrade> BLLMemberGradeQuery()
        {
            using (DBMemberGrade dbm = new DBMemberGrade())
            {
                return dbm.DBMemberGradeQuery();
            }
        }

        /// <summary>
        /// Looks up by grade name and returns a point value; BLLMemberGradeID below takes the same
        /// name and returns the id.
        /// </summary>
        public static int BLLMemberGradePoint(string mgName)
        {
            using (DBMemberGrade dbm = new DBMemberGrade())
            {
                return dbm.DBMemberGradePoint(mgName);
            }
        }
        public static int BLLMemberGradeID(string mgName)
        {
            using (DBMemberGrade dbm = new DBMemberGrade())
            {
                return dbm.DBMemberGradeID(mgName);
            }
        }

        public static void BLLMemberGradeInsert(CMemberGrade mg)
        {
            using (DBMemberGrade dbm = new DBMemberGrade())
            {
                dbm.DBMemberGradeInsert(mg);
            }
        }

        public static void BLLMemberGradeUpdate(CMemberGrade mg)
        {
            using (DBMemberGrade dbm = new DBMemberGrade())
            {
                dbm.DBMemberGradeUpdate(mg);
            }
        }
        public static void BLLMemberGradeDelete(int mgId)
        {
            using (DBMemberGrade dbm = new DBMemberGrade())
            {
                dbm.DBMemberGradeDelete(mgId);
            }
        }

        public static bool BLLMemberDeleteCheck(int mgId)
        {
            using (DBMemberGrade dbm = new DBMemberGrade())
            {
                // Any positive count blocks deletion: 0 gives true and 3 gives false; a negative
                // value would also give true.
                int i = dbm.DBMemberGradeSelect(mgId);
                if (i > 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// The discount comes back as a float straight from the data layer.
        /// </summary>
        public static float BLLMemberGradeDiscount(int mgId)
        {
            using (DBMemberGrade dbm = new DBMemberGrade())
            {
                return dbm.DBMemberGradeDiscount(mgId);
            }


        }

        /// <summary>
        /// The reverse of BLLMemberGradeID: the id goes in and the name comes out.
        /// </summary>
        public static string BLLMemberMgName(int mgId)
        {
            using (DBMemberGrade dbm = new DBMemberGrade())
            {
                return dbm.DBMemberMgName(mgId);
            }

        }

    }
}

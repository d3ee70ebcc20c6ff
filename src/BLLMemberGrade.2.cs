/*
 * Gives static business methods for member grades: listing, lookups by name or id, insert, update
 * and delete. It also checks whether a grade may be deleted. Each method opens a new DBMemberGrade
 * and disposes it at the end of its using block. All methods except the delete check return the
 * data-layer result unchanged. The delete check turns a count into a yes or no answer, so callers
 * can call it before BLLMemberGradeDelete.
 */
using System.Collections.Generic;
using DA;
using Common;

namespace BLL
{
    public static class BLLMemberGrade
    {
        /// <summary>
        /// 查询会员等级表的所有信息
        /// </summary>
        public static List<CMemberGrade> BLLMemberGradeQuery()
        {
            using(DBMemberGrade dbcg=new DBMemberGrade())
            {
                return dbcg.DBMemberGradeQuery();
            }
        }

        #region 扣除积分业务逻辑
        /// <summary>
        /// 扣除积分业务逻辑
        /// </summary>
        /// <param name="mgName"></param>
        public static int BLLMemberGradePoint(string mgName)
        {
            using (DBMemberGrade dbcg = new DBMemberGrade())
            {
                // Returns the int that DBMemberGradePoint gives for the grade name. No deduction
                // is done at this layer.
                return dbcg.DBMemberGradePoint(mgName);
            }
        }
        #endregion

        #region 根据等级名称查询等级ID
        /// <summary>
        /// 根据会员等级名称查询等级ID
        /// </summary>
        /// <param name="mgName"></param>
        public static int BLLMemberGradeID(string mgName)
        {
            using (DBMemberGrade dbcg = new DBMemberGrade())
            {
                return dbcg.DBMemberGradeID(mgName);
            }
        }
        #endregion

        #region 新增会员级数
        /// <summary>
        /// 会员级别新增
        /// </summary>
        /// <param name="mg"></param>
        public static void BLLMemberGradeInsert(CMemberGrade mg)
        {
            using (DBMemberGrade dbmg = new DBMemberGrade())
            {
                dbmg.DBMemberGradeInsert(mg);
            }
        }
        #endregion

        #region 修改会员级数
        /// <summary>
        /// 会员级数修改
        /// </summary>
        /// <param name="mg"></param>
        public static void BLLMemberGradeUpdate(CMemberGrade mg)
        {
            using (DBMemberGrade dbmg = new DBMemberGrade())
            {
                dbmg.DBMemberGradeUpdate(mg);
            }
        }
        #endregion

        #region 删除会员级数
        /// <summary>
        /// 会员级数的信息的删除
        /// </summary>
        /// <param name="mgId"></param>
         public static void BLLMemberGradeDelete(int mgId)
         {
             using (DBMemberGrade dbmg = new DBMemberGrade())
             {
                 // Deletes by id with no check of its own; callers run BLLMemberDeleteCheck first
                 // when they need the guard.
                 dbmg.DBMemberGradeDelete(mgId);
             }
         }
        #endregion

         #region 会员级数的删除检查
        /// <summary>
        /// 检查用户是否存在
         /// </summary>
         /// <param name="mgId"></param>
         public static bool BLLMemberDeleteCheck(int mgId)
         {
             using (DBMemberGrade dbmg = new DBMemberGrade())
             {
                 // The count from DBMemberGradeSelect decides the answer. Any value above zero
                 // gives false, meaning the grade is not free to delete.
                 int number = dbmg.DBMemberGradeSelect(mgId);
                
                 // Example: a count of 3 returns false, and a count of 0 (or any negative value)
                 // returns true.
                 if (number > 0) { return false; }
                 else { return true; }   
             }
           
         }
         #endregion

        /// <summary>
         /// 会员等级表中的消费折扣
        /// </summary>
        /// <param name="mgId"></param>
         public static float BLLMemberGradeDiscount(int mgId)
         {
             using (DBMemberGrade dbmg = new DBMemberGrade())
             {
                 // The discount is returned as a float exactly as DBMemberGradeDiscount gives it.
                 return dbmg.DBMemberGradeDiscount(mgId);
             }

         }

         /// <summary>
        /// 根据会员等级id查找等级name
         /// </summary>
         /// <param name="mgId"></param>
         public static string BLLMemberMgName(int mgId)
         {
             using (DBMemberGrade dbmg = new DBMemberGrade())
             {
                 // Reverse of BLLMemberGradeID: it takes an id and returns the grade name string.
                 return dbmg.DBMemberMgName(mgId);
             }
         }
         

        
    }
}

/*
 * Member and member-grade operations for the business layer on top of DA.MembersMap and
 * DA.MemberGradeMap. Each MembersControl instance creates its own pair of map objects and reuses
 * them for all of its calls. Several methods catch every exception and return a sentinel instead:
 * null, -1, false or "". GetMemberList, the delete methods and SearchBymName do not catch, so
 * their exceptions reach the caller.
 */
using System.Collections.Generic;
using System.Data;
using CashRegister.Common;



namespace BLL
{
   public class MembersControl
    {
       /// <summary>
       /// Public fields created with the instance; callers can reach the maps directly.
       /// </summary>
       public DA.MembersMap membersMap = new DA.MembersMap();
       public DA.MemberGradeMap memberGradeMap = new DA.MemberGradeMap();
        #region  ---查询操作
       /// <summary>
       /// 获得等级列表
       /// </summary>
       /// <returns></returns>
        public List<MemberGrade> GetMemberGradeList() 
        {
            try
            {
                return memberGradeMap.GetAllColumns();
            }
           catch{
                return null;
            }
        }
       /// <summary>
       /// 获得表格，数据集合
       /// </summary>
       /// <returns></returns>
        public DataSet GetDataSet(string mgId) 
        {
            DataSet ds = new DataSet();
            try
            {
                // Business.GetIntFromStr turns the grade id into canonical integer text, or null.
                // For example, " 03 " becomes "3".
                string gradeId = BLL.Business.GetIntFromStr(mgId);
                // A parsable grade id filters by grade. Null, empty or non-numeric input falls
                // back to the unfiltered GetDataSet.
                if (gradeId!=null)
                    ds = membersMap.GetDataSet(gradeId);
                else
                    ds = membersMap.GetDataSet();
                return ds;
            }
            catch { 
                return null; 
            }
        }

        /// <summary>
        /// 获取会员对象列表
        /// </summary>
        /// <returns></returns>
        public List<Members> GetMemberList()
        {
            return membersMap.GetAllColumns();
        }
       /// <summary>
       /// 删除一个会员
       /// </summary>
       /// <param name="mId"></param>
       /// <returns></returns>
        
        public bool deleteOneMember(string mId) 
        {
            // Exceptions from DeleteOneline are not caught here.
            return membersMap.DeleteOneline(mId);
        }

        
        public bool deleteSomeMembers(string mIds) 
        {
            // mIds is handed to DeleteSomeLines as one string; any splitting is left to
            // MembersMap.
            return membersMap.DeleteSomeLines(mIds);
        }        
        #endregion

      
        #region  ---添加操作

        public int SaveMembers(CashRegister.Common.Members members)
        {
            try
            {
                return membersMap.InsertOneline(members);
            }
            catch
            {
                // -1 signals an exception during the insert. Otherwise the value from
                // InsertOneline is returned unchanged.
                return -1;
            }
        }    
        #endregion

        #region ---修改操作
      
        public bool UpdateMembers(CashRegister.Common.Members members)
        {
            try
            {
                return membersMap.UpdateOneline(members);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 通过ID查询一条会员信息
        /// </summary>
        /// <param name="mId"></param>
        /// <returns></returns>
        public Members GetOneMembers(string mId)
        {
            try
            {
                return membersMap.GetDataByID(mId);
            }
            catch
            {
                return null;
            }
        }


        #endregion
      

        #region  ---核对操作

        /// <summary>
        /// 通过等级Id查询，等级名字
        /// </summary>
        /// <param name="mgId"></param>
        /// <returns></returns>
        public string GetMtnameFromMtid(string mgId)
        {
            try
            {
                MemberGrade mg = memberGradeMap.GetDataByID(mgId);
                // If GetDataByID returns null, reading mgName throws and the catch returns "".
                return mg.mgName;
            }
            catch
            {
                return "";
            }            
        }
        #endregion

        #region ---模糊查询
        /// <summary>
        /// 通过姓名模糊查询
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public List<Members> SearchBymName(string name)
        {
            // The column name "mName" is fixed here, so this method searches by member name only.
            return membersMap.SearchByWord("mName", name);
        }

        #endregion
    }
}

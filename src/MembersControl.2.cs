/*
 * Manages members through two map objects held in public fields that are created with each
 * MembersControl and reused by every call. Most methods turn failures into sentinel values: null
 * for lists, DataSets and records, -1 for a failed insert, false for a failed update, and "" for a
 * missing grade name. The plain list, delete and search methods let exceptions through to the
 * caller.
 */
using System;
using System.Collections.Generic;
using Common;
using DA;
using System.Data;

namespace BLL
{
    /// <summary>
    ///会员控制
    /// </summary>
    public class MembersControl
    {
        /// <summary>
        /// This field is public, so callers can reach the map directly as well as through the
        /// methods below.
        /// </summary>
        public MembersMap membersMap = new MembersMap();
        public MemberGradeMap memberGradeMap = new MemberGradeMap();

        /// <summary>
        /// 获取会员等级列表
        /// </summary>
        /// <returns></returns>
        public List<MemberGrade> GetMemberGradeList()
        {
            try
            {
                List<MemberGrade> memberGradeList = memberGradeMap.GetAllColumns();
                return memberGradeList;
            }
            catch
            {
                // Any exception becomes null, so callers must check for null before using the
                // list.
                return null;
            }
        }
        /// <summary>
        /// 生成DataSet绑定到界面显示
        /// </summary>
        /// <param name="mgId"></param>
        /// <returns></returns>
        public DataSet GetDataSet(string mgId)
        {
            DataSet dsMember = new DataSet();
            try
            {
                // A non-null result from GetIntFromStr filters the DataSet by that value; null
                // loads the unfiltered set.
                string temp = Business.GetIntFromStr(mgId);
                if (null != temp)
                    dsMember = membersMap.GetDataSet(temp);
                else
                    dsMember = membersMap.GetDataSet();
                return dsMember;
            }
            catch
            {
                // An exception returns null, not the empty dsMember created above.
                return null;
            }
        }

        /// <summary>
        /// 获取会员列表
        /// </summary>
        /// <returns></returns>
        public List<Members> GetMemberList()
        {
            return membersMap.GetAllColumns();
        }
        /// <summary>
        /// 删除一条会员
        /// </summary>
        /// <param name="mId"></param>
        /// <returns></returns>
        public bool deleteOneMember(string mId)
        {
            // This one is not wrapped in try, so a failure in DeleteOneline reaches the caller as
            // an exception.
            return membersMap.DeleteOneline(mId);
        }

        /// <summary>
        /// 删除多条会员
        /// </summary>
        /// <param name="mIds"></param>
        /// <returns></returns>
        public bool deleteSomeMembers(string mIds)
        {
            // mIds carries several IDs in one string, in whatever format DeleteSomeLines expects.
            return membersMap.DeleteSomeLines(mIds);
        }

        /// <summary>
        /// 添加会员信息
        /// </summary>
        /// <param name="members"></param>
        /// <returns></returns>
        public int SaveMembers(Members members)
        {
            try
            {
                return membersMap.InsertOneline(members);
            }
            catch
            {
                // -1 marks any insert failure and is kept apart from whatever InsertOneline
                // returns on success.
                return -1;
            }
        }

        /// <summary>
        /// 更新会员信息
        /// </summary>
        public bool UpdateMembers(Members members)
        {
            try
            {
                return membersMap.UpdateOneline(members);
            }
            catch
            {
                // Any exception is reported as false, the same value a failed update returns.
                return false;
            }
        }

        /// <summary>
        /// 加载会员信息($$添加会员对话框的加载)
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
                // Any exception gives null, so an unknown or failed ID lookup looks the same to
                // the caller.
                return null;
            }
        }
        /// <summary>
        /// 获取要显示的会员等级
        /// </summary>
        /// <param name="mgId"></param>
        /// <returns></returns>
        public String GetMtnameFromMtid(string mgId)
        {
            try
            {
                MemberGrade temp = memberGradeMap.GetDataByID(mgId);
                // If GetDataByID returns null, reading mgName throws, and the catch returns "".
                return temp.mgName;
            }
            catch
            {
                return "";
            }

        }

        /// <summary>
        /// 根据会员名查询
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public List<Members> SearchBymName(string name)
        {
            // Searches the mName column for name, and matching follows SearchByWord's rules.
            return membersMap.SearchByWord("mName", name);
        }

    }
}

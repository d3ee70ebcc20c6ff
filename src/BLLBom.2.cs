/*
 * Gives the user interface static entry points for BOM data: listing, single lookup, insert,
 * update, delete, menu-name checks and the name filters. Each method creates its own DBBom, makes
 * one call on it and returns that call's result unchanged. The using block disposes the DBBom when
 * the call ends, even if it throws. No state is kept between calls, so the methods can be called
 * in any order.
 */
using System.Collections.Generic;
using DA;
using Common;


namespace BLL
{
    public  class BLLBom
    {
        /// <summary>
        /// 显示Bom表
        /// </summary>
        public static List<CBom> BLLBomQuery()
        {
            // Returns the full list as List<CBom>. The string overload below returns a single
            // CBomStandard instead, so callers choose the result type by whether they pass an id.
            using (DBBom dbb = new DBBom())
            {
                return dbb.DBBomQuery();
            }
        }
        /// <summary>
        /// 查询Bom表信息(单个菜品)
        /// </summary>
        /// <param name="bomid">Bomid</param>
        public static CBomStandard BLLBomQuery(string bomid)
        {
            using(DBBom dbb=new DBBom())
            {
                return dbb.DBBomQuery(bomid);
            }
        }
        /// <summary>
        /// 查询BOM表（没有标准的）
        /// </summary>
        /// <param name="bomid"></param>
        public static CBom BLLNormalQuery(string bomid)
        {
            using (DBBom dbb = new DBBom())
            {
                // Unlike BLLBomQuery(string), this returns a plain CBom for the same kind of bomid
                // input.
                return dbb.DBNormalQuery(bomid);
            }
        }
        /// <summary>
        /// 进行Bom表新增
        /// </summary>
        /// <param name="c"></param>
        public static void BLLBomInsert(CBomStandard c)
        {
            using (DBBom dbb = new DBBom())
            {
                dbb.DBBomInsert(c);
            }
        }

        /// <summary>
        /// 修改bom表
        /// </summary>
        /// <param name="cs"></param>
        public static void BLLBomUpdate(CBomStandard cs)
       {
           using (DBBom dbb = new DBBom())
           {
               dbb.DBBomUpdate(cs);
           }
        }
        /// <summary>
        /// 根据Guid删除Bom表的信息
        /// </summary>
        /// <param name="guid"></param>
        public static void BLLBomDelete(string guid)
        {
            using (DBBom dbb = new DBBom())
            {
                dbb.DBBomDelete(guid);
            }
        }
        /// <summary>
        /// 查询菜单表中的菜单名
        /// </summary>
        /// <param name="insertedMenuName"></param>
        public static bool BLLMenuQuery(string insertedMenuName)
        {
            using(DBBom dbb=new DBBom())
            {
                // The bool comes straight from DBBomMenuQuery for the given menu name. Nothing is
                // checked or converted at this layer.
                return dbb.DBBomMenuQuery(insertedMenuName);
            }
        }
        /// <summary>
        ///  根据菜单名查询菜单编号
        /// </summary>
        /// <param name="insertedMenuName"></param>
        public static int BLLMenuMsIdQuery(string insertedMenuName)
        {
            using(DBBom dbb=new DBBom())
            {
                // Returns the int from DBMenuMsIdQuery as is. This layer does no lookup or default
                // of its own when the name does not match.
                return dbb.DBMenuMsIdQuery(insertedMenuName);
            }
        }
        /// <summary>
        /// 根据菜单编号查询Bom表信息
        /// </summary>
        /// <param name="msId"></param>
        public static List<CBomStandard> BLLBomQtyQuery(int msId)
        {
            using (DBBom dbb = new DBBom())
            {
                return dbb.DBBomQtyQuery(msId);
            }
        }

        /// <summary>
        /// 根据String分类
        /// </summary>
        public static List<CBom> BLLMenuNameLike(string s0, string s1, string s2)
        {
            using (DBBom dbb = new DBBom())
            {
                // The three strings are passed on in the order s0, s1, s2, so callers must keep
                // that order.
                return dbb.DBMenuNameLike(s0, s1, s2);
            }
        }

        /// <summary>
        /// 根据菜品id得到菜品表相关数据
        /// </summary>
        /// <param name="menuid"></param>
        public static List<CBom> DBBomNamebyMenuId(int menuid)
        {
            using (DBBom dbb = new DBBom())
            {
                // Although its name has the DB prefix, this is a business-layer method that
                // forwards menuid to DBBomNamebyMenuId.
                return dbb.DBBomNamebyMenuId(menuid);
            }
        }

        public static List<CBom> BLLBomNameLike(string a0, string a1, string a2)
        {
            using (DBBom dbb = new DBBom())
            {
                return dbb.DBBomNameLike(a0, a1, a2);
            }
        }

        public static List<CBom> BLL_BM_NameLike(string s0, string s1, string s2, string a0, string a1, string a2)
        {
            using (DBBom dbb = new DBBom())
            {
                // Passes the three s-strings and then the three a-strings in exactly that order.
                // Swapping the groups would send each value to the wrong parameter of
                // DB_BM_NameLike.
                return dbb.DB_BM_NameLike(s0, s1, s2, a0, a1, a2);
            }
        }
    }
}

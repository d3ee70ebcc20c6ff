/*
 * Keeps the room type table and its two counters: rtamount, the rooms of a type, and rtusing,
 * those in use. DBRoomsTypeUpdateAmount turns a numeric event code into one counter change, and on
 * an unknown code or a missing type it rolls back the caller's transaction before throwing.
 */
using System;
using System.Collections.Generic;
using CashRegister.Common;

namespace DA
{
    public class DBRoomsType : DBBase
    {
        public DBRoomsType() { }

        public DBRoomsType(SqlHelpers sh) : base(sh) { }

        public void DBRoomsTypInsert(CRoomType rt)
        {
            sh.ExecuteNonQuery("insert into roomtype (rtname, rtremark) values ($1, $2)", rt.rtName, rt.rtRemark);
        }

        public void DBRoomsTypeDelete(int rtId)
        {
            sh.ExecuteNonQuery("delete from roomtype where rtid = $1", rtId);
        }

        public List<CRoomType> DBRoomsTypeQuery()
        {
            // Each row becomes a CRoomType by column name.
            return sh.Query<CRoomType>("select rtid, rtname, rtamount, rtusing, rtremark from roomtype order by rtid");
        }

        public int DBRoomsTypeQueryID(string rtName)
        {
            // A missing name gives null from ExecuteScalar, which ?? turns into 0.
            return Convert.ToInt32(sh.ExecuteScalar("select rtid from roomtype where rtname = $1", rtName) ?? 0);
        }

        public int DBRoomsTypeQueryRooms(string rtName)
        {
            // Counts room type rows with exactly this name, so any result above 0 means the name
            // is in use.
            return Convert.ToInt32(sh.ExecuteScalar("select count(*) from roomtype where rtname = $1", rtName));
        }

        public void DBRoomsTypeUPdate(CRoomType rt)
        {
            sh.ExecuteNonQuery("update roomtype set rtname = $1, rtremark = $2 where rtid = $3", rt.rtName, rt.rtRemark, rt.rtId);
        }

        public void DBRoomsTypeUpdateAmount(int rtid, int type)
        {
            // codes: 0 table opened (+1 in use); 2, 3 checkout and 9 bill cancelled (-1 in use); 1 room added, -1 room removed (rtamount +1/-1)
            string set;
            // greatest(..., 0) stops a counter going below zero: rtusing 0 with code 2 stays 0.
            // set is only ever one of these fixed strings; rtid still goes in as a parameter.
            if (type == 0) set = "rtusing = rtusing + 1";
            else if (type == 2 || type == 3 || type == 9) set = "rtusing = greatest(rtusing - 1, 0)";
            else if (type == 1) set = "rtamount = rtamount + 1";
            else if (type == -1) set = "rtamount = greatest(rtamount - 1, 0)";
            else { sh.RollbackTransaction(); throw new ArgumentException("unknown type code " + type); }
            // Zero affected rows means no type has this rtid.
            if (sh.ExecuteNonQuery("update roomtype set " + set + " where rtid = $1", rtid) == 0)
            {
                sh.RollbackTransaction();
                throw new InvalidOperationException("no room type with id " + rtid);
            }
        }
    }
}

/*
 * Reads and writes the rooms table through the shared SqlHelpers, mostly joining room types and
 * the open bill a room points to through robid. Room state 0 is free and 1 is occupied;
 * DBRoomsUpdateSY and DBUpdateRooms are the only methods that change state, bill and time.
 * DBUpdateRooms with 0 also clears robid and rtime. A failed check goes through Fail, so a
 * caller's open transaction is rolled back before the exception leaves.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CashRegister.Common;

namespace DA
{
    public class DBRooms : DBBase
    {
        public DBRooms() { }

        public DBRooms(SqlHelpers sh) : base(sh) { }

        /// <summary>
        /// The left join keeps rooms whose rtid has no room type, with rtname null; Query maps each
        /// column to the CRooms property of the same name, ignoring case.
        /// </summary>
        private const string Select = "select r.rid, r.rname, r.rtid, rt.rtname, r.rstate, r.rseats, r.robid, r.rtime"
            + " from rooms r left join roomtype rt on rt.rtid = r.rtid";

        // a check failed: undo the open transaction (if any) before throwing
        private void Fail(string msg)
        {
            // RollbackTransaction skips the rollback when no transaction is open and still closes
            // the helper's connection, so Fail works inside and outside a transaction.
            sh.RollbackTransaction();
            throw new InvalidOperationException(msg);
        }

        public int DBQueryNumRooms(int tState)
        {
            // count(*) comes back as a 64-bit integer, so it is converted rather than cast.
            return Convert.ToInt32(sh.ExecuteScalar("select count(*) from rooms where rstate = $1", tState));
        }

        /// <summary>
        /// $1 and $2 are each used twice in the query; for example rtid 3 with rState 1 gives the
        /// occupied rooms of type 3, and 0 with -1 gives every room.
        /// </summary>
        public List<CRooms> DBQueryRooms(int rtid, int rState)
        {
            // rtid <= 0: every type; rState < 0: every state (0 is a real state: free)
            return sh.Query<CRooms>(Select + " where ($1 <= 0 or r.rtid = $1) and ($2 < 0 or r.rstate = $2) order by r.rid", rtid, rState);
        }

        public void DBRoomsDelete(int rId)
        {
            // Zero affected rows means the id did not exist, which is reported as an error rather
            // than ignored.
            if (sh.ExecuteNonQuery("delete from rooms where rid = $1", rId) == 0)
                Fail("no room with id " + rId);
        }

        public string DBRoomsFanHuiMoney(string obzdid)
        {
            // Null when there is no such bill or its obchange is null, since ExecuteScalar turns
            // DBNull into null.
            return sh.ExecuteScalar("select obchange from openbills where obid = $1", obzdid)?.ToString();
        }

        public DataSet DBRoomsGetKaiDangMingXi(string rName)
        {
            // Inner joins: a room with no bill, or a bill with no consumption lines, gives an
            // empty table.
            return sh.ExecuteDataSet("select ob.obid, ob.obtime, ob.obpeople, bc.msid, bc.msname, bc.msprice, bc.msamount, bc.msmoney, bc.mstime, bc.bcremark"
                + " from rooms r join openbills ob on ob.obid = r.robid join billconsume bc on bc.obid = ob.obid"
                + " where r.rname = $1 order by bc.bcid", rName);
        }

        public void DBRoomsInsert(CRooms r)
        {
            // rid comes from the database; robid and rtime are not set here.
            sh.ExecuteNonQuery("insert into rooms (rname, rtid, rstate, rseats) values ($1, $2, $3, $4)", r.rName, r.rtId, r.rState, r.rSeats);
        }

        public string DBRoomsKaiDangTime(string rName)
        {
            object t = sh.ExecuteScalar("select ob.obtime from rooms r join openbills ob on ob.obid = r.robid where r.rname = $1", rName);
            // Null when the room has no bill; otherwise the bill time in 24-hour form with
            // seconds.
            return t == null ? null : ((DateTime)t).ToString("yyyy-MM-dd HH:mm:ss");
        }

        public List<CRooms> DBRoomsMH(string rName)
        {
            // An empty rName matches every room; a null one makes the pattern null and matches
            // none.
            return sh.Query<CRooms>(Select + " where r.rname like '%' || $1 || '%' order by r.rid", rName);
        }

        public List<CRooms> DBRoomsName()
        {
            return sh.Query<CRooms>(Select + " order by r.rid");
        }

        public DataSet DBRoomsSY()
        {
            // Only occupied rooms; the left joins keep a room whose bill or type is missing, with
            // those columns null.
            return sh.ExecuteDataSet("select r.rid, r.rname, rt.rtname, r.rseats, r.robid, ob.obtime, ob.obpeople, ob.obmoney"
                + " from rooms r left join roomtype rt on rt.rtid = r.rtid left join openbills ob on ob.obid = r.robid"
                + " where r.rstate = 1 order by r.rid");
        }

        public string DBRoomsTNameFHID(string rName)
        {
            // Null when the room does not exist or holds no bill.
            return (string)sh.ExecuteScalar("select robid from rooms where rname = $1", rName);
        }

        public void DBRoomsUpdate(CRooms r)
        {
            // State, bill and time are left alone here.
            sh.ExecuteNonQuery("update rooms set rname = $1, rtid = $2, rseats = $3 where rid = $4", r.rName, r.rtId, r.rSeats, r.rId);
        }

        /// <summary>Sets the room's state, bill and time; the bill it now holds names this room (换房).</summary>
        public void DBRoomsUpdateSY(CRooms r)
        {
            // The room is found by rid or by rname, so either one is enough; with a null rObId no
            // openbills row matches and only the room changes.
            sh.ExecuteNonQuery("with u as (update rooms set rstate = $1, robid = $2, rtime = $3 where rid = $4 or rname = $5 returning rid, robid)"
                + " update openbills o set rid = u.rid from u where o.obid = u.robid",
                r.rState, r.rObId, r.rTime, r.rId, r.rName);
        }

        public List<CRooms> DBRoomsZY()
        {
            // State 0 rooms are the free ones.
            return sh.Query<CRooms>(Select + " where r.rstate = 0 order by r.rid");
        }

        /// <summary>
        /// int.Parse throws on non-numeric text before any SQL runs; a state other than 0 or 1,
        /// such as 2, keeps robid and rtime unchanged.
        /// </summary>
        public void DBUpdateRooms(string rState, string rName)
        {
            // freeing (0) drops the bill and time; occupying (1) stamps the time if none yet
            sh.ExecuteNonQuery("update rooms set rstate = $1, robid = case when $1 = 0 then null else robid end,"
                + " rtime = case when $1 = 0 then null when $1 = 1 then coalesce(rtime, now()) else rtime end where rname = $2",
                int.Parse(rState), rName);
        }
    }
}

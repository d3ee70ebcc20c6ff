/*
 * Reads and writes table reservations (destines) and keeps each room's rstate in step with them. A
 * reservation's insert, delete or move and its room update run as one PostgreSQL statement with a
 * data-modifying WITH, so both happen or neither does. A room only ever moves between 0 and 2
 * here; any other state is left as it is.
 */
using System.Collections.Generic;
using CashRegister.Common;

namespace DA
{
    public class DBDestines : DBBase
    {
        public DBDestines() { }

        public DBDestines(SqlHelpers sh) : base(sh) { }

        /// <summary>
        /// Shared by the three queries, which append their own where and order by after it; these
        /// columns are the ones the CDestines results are filled from.
        /// </summary>
        private const string Select = "select did, tname, cname, cphone, dtime, dpeople, dremark from destines";

        public void DBDestinesDelete(string tName)
        {
            // also frees the table if it was reserved
            sh.ExecuteNonQuery("with d as (delete from destines where tname = $1)"
                + " update rooms set rstate = 0 where rname = $1 and rstate = 2", tName);
        }

        public List<CDestines> DBDestinesIDQuery(string tName)
        {
            return sh.Query<CDestines>(Select + " where tname = $1 order by dtime", tName);
        }

        public void DBDestinesInsert(CDestines cd)
        {
            // also marks the table reserved (2) if it is free
            sh.ExecuteNonQuery("with d as (insert into destines (tname, cname, cphone, dtime, dpeople, dremark) values ($1, $2, $3, $4, $5, $6))"
                + " update rooms set rstate = 2 where rname = $1 and rstate = 0",
                cd.tName, cd.cName, cd.cPhone, cd.dTime, cd.dPeople, cd.dRemark);
        }

        public List<CDestines> DBDestinesNameQuery(string cName)
        {
            // A null cName matches nothing, since concatenating null in PostgreSQL gives null.
            return sh.Query<CDestines>(Select + " where cname like '%' || $1 || '%' order by dtime", cName);
        }

        public List<CDestines> DBDestinesQuery()
        {
            return sh.Query<CDestines>(Select + " order by dtime");
        }

        /// <summary>
        /// o reads the old tname from the same snapshot as the update, so it still sees the name
        /// before the change; if did is unknown, o is empty and no room changes. Example: moving
        /// from A1 (rstate 2) to B2 (rstate 0) sets A1 to 0 and B2 to 2, while keeping the same
        /// table changes no room.
        /// </summary>
        public void DBDestinesUpdate(CDestines d, int did)
        {
            // a change of table moves the mark: the old table is freed if it was reserved, the new one reserved if it is free
            sh.ExecuteNonQuery("with o as (select tname from destines where did = $7),"
                + " u as (update destines set tname = $1, cname = $2, cphone = $3, dtime = $4, dpeople = $5, dremark = $6 where did = $7)"
                + " update rooms r set rstate = case when r.rname = $1 then 2 else 0 end from o"
                + " where o.tname <> $1 and ((r.rname = o.tname and r.rstate = 2) or (r.rname = $1 and r.rstate = 0))",
                d.tName, d.cName, d.cPhone, d.dTime, d.dPeople, d.dRemark, did);
        }
    }
}

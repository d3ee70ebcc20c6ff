/*
 * Builds the main screen's summary of room types with their room counts.
 */
using System.Collections.Generic;
using CashRegister.Common;

namespace DA
{
    public class DBZhuJieMian : DBBase
    {
        public DBZhuJieMian() { }

        public DBZhuJieMian(SqlHelpers sh) : base(sh) { }

        public List<CRoomType> DBQueryZhuJieMian()
        {
            // Counts come from the rooms themselves, not the stored counters; count(r.rid) ignores
            // the null of a type without rooms, so such a type shows 0, 0 and 0.
            return sh.Query<CRoomType>("select rt.rtid, rt.rtname, rt.rtremark, count(r.rid) as rtamount,"
                + " count(r.rid) filter (where r.rstate = 1) as rtusing, count(r.rid) filter (where r.rstate = 0) as rtfree"
                + " from roomtype rt left join rooms r on r.rtid = rt.rtid group by rt.rtid order by rt.rtid");
        }
    }
}

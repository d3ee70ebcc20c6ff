using System;
using System.Collections.Generic;
using System.Data;
using CashRegister.Common;
using CashRegister.Common.Product;

namespace DA
{
    public class DBRooms : DBBase
    {
        public DBRooms() { }

        public DBRooms(SqlHelpers sh) : base(sh) { }

        public int DBQueryNumRooms(int tState)
        {
            throw new NotImplementedException();
        }

        public List<CRooms> DBQueryRooms(int rtid, int rtstate)
        {
            throw new NotImplementedException();
        }

        public void DBRoomsDelete(int rId)
        {
            throw new NotImplementedException();
        }

        public string DBRoomsFanHuiMoney(string obzdid)
        {
            throw new NotImplementedException();
        }

        public DataSet DBRoomsGetKaiDangMingXi(string rtName)
        {
            throw new NotImplementedException();
        }

        public void DBRoomsInsert(CRooms r)
        {
            sh.ExecuteNonQuery("insert into rooms (rname, rtid, rstate, rseats) values ($1, $2, $3, $4)", r.rName, r.rtId, r.rState, r.rSeats);
        }

        public string DBRoomsKaiDangTime(string rtName)
        {
            throw new NotImplementedException();
        }

        public List<CRooms> DBRoomsMH(string rName)
        {
            throw new NotImplementedException();
        }

        public List<CRooms> DBRoomsName()
        {
            throw new NotImplementedException();
        }

        public DataSet DBRoomsSY()
        {
            throw new NotImplementedException();
        }

        public string DBRoomsTNameFHID(string rName)
        {
            throw new NotImplementedException();
        }

        public void DBRoomsUpdate(CRooms r)
        {
            throw new NotImplementedException();
        }

        public void DBRoomsUpdateSY(CRooms r)
        {
            sh.ExecuteNonQuery("update rooms set rstate = $1, robid = $2, rtime = $3 where rid = $4 or rname = $5",
                r.rState, r.rObId, r.rTime, r.rId, r.rName);
        }

        public List<CRooms> DBRoomsZY()
        {
            throw new NotImplementedException();
        }

        public void DBUpdateRooms(string rtState, string rtName)
        {
            throw new NotImplementedException();
        }
    }
}

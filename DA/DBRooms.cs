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
            throw new NotImplementedException();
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
            throw new NotImplementedException();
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

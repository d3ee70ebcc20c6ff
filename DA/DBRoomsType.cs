using System;
using System.Collections.Generic;
using System.Data;
using CashRegister.Common;
using CashRegister.Common.Product;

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
            throw new NotImplementedException();
        }

        public List<CRoomType> DBRoomsTypeQuery()
        {
            throw new NotImplementedException();
        }

        public int DBRoomsTypeQueryID(string rtName)
        {
            throw new NotImplementedException();
        }

        public int DBRoomsTypeQueryRooms(string rtName)
        {
            throw new NotImplementedException();
        }

        public void DBRoomsTypeUPdate(CRoomType rt)
        {
            throw new NotImplementedException();
        }

        public void DBRoomsTypeUpdateAmount(int rtid, int type)
        {
            throw new NotImplementedException();
        }
    }
}

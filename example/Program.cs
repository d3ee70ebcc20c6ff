// A dinner at the cash register, through the BLL as the screens call it, on the database named by
// CASHREGISTER_DB: set up a table and dishes if there are none, open the table, order two dishes,
// check out in cash, then print the bill and the day's sales.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BLL;
using CashRegister.Common;
using CashRegister.Common.Product;

class Program
{
    static void Main()
    {
        // a room type and a free table
        List<CRoomType> types = BLLRoomsType.BllRoomsTypeQuery();
        if (types.Count == 0)
        {
            BLLRoomsType.BLLRoomsTypInsert(new CRoomType { rtName = "大厅", rtRemark = "example" });
            types = BLLRoomsType.BllRoomsTypeQuery();
        }
        int rtId = types[0].rtId;
        List<CRooms> free = BLLRooms.BLLRoomsZY();
        if (free.Count == 0)
        {
            BLLRooms.BLLRoomsInsert(new CRooms { rName = "A" + (BLLRooms.BLLRoomsName().Count + 1), rtId = rtId, rSeats = 4 }, rtId, 1);
            free = BLLRooms.BLLRoomsZY();
        }
        CRooms room = free[0];

        // two dishes
        List<ProductSpu> dishes = BLLMenus.BLLMenusQuery();
        if (dishes.Count < 2)
        {
            BLLMenus.BLLMenusInsert(new ProductSpu { msName = "宫保鸡丁", msSpell = "gbjd", msPrice = 32, msUnit = "份", msStock = 50 });
            BLLMenus.BLLMenusInsert(new ProductSpu { msName = "米饭", msSpell = "mf", msPrice = 2, msUnit = "碗", msStock = 200 });
            dishes = BLLMenus.BLLMenusQuery();
        }

        // open the table (开台)
        string zdId = BLLBillConsume.BLLBillConsumeGetZdId();
        DateTime now = DateTime.Now;
        BLLOpenBills.BLLOpenBillsInsertRoomsUpdate(
            new COpenBills { obId = zdId, rId = room.rId, obType = "堂食", obPeople = 2, obTime = now, uName = "admin" },
            new CRooms { rId = room.rId, rName = room.rName, rState = 1, rObId = zdId, rTime = now });
        BLLRoomsType.BLLRoomsTypeUpdateAmount(room.rtId, 0); // 0 开台
        Console.WriteLine($"开台 {zdId} 餐台 {room.rName}");

        // order two dishes (点菜)
        foreach (ProductSpu d in dishes.Take(2))
        {
            BLLBillConsume.BLLBillConsumeInsertList(
                new CBillConsume { obId = zdId, msId = d.msId, msName = d.msName, msPrice = d.msPrice, msAmount = 1, msTime = DateTime.Now },
                new ProductSpu { msId = d.msId, msAmount = 1 });
            Console.WriteLine($"点菜 {d.msName} {d.msPrice}");
        }

        // check out in cash (结账): the client hands over the amount rounded up to a full 100
        CheckoutMethodBll checkout = new CheckoutMethodBll();
        decimal due = decimal.Parse(checkout.JudgeOrdersConsumption(new CheckoutMethod { obId = zdId }), System.Globalization.CultureInfo.InvariantCulture);
        decimal cash = Math.Ceiling(due / 100) * 100;
        decimal change = checkout.CheckOut(new CheckoutMethod { obId = zdId, Money = cash, uName = "admin" });
        BLLRoomsType.BLLRoomsTypeUpdateAmount(room.rtId, 2); // 2 结账
        Console.WriteLine($"应付 {due} 实收 {cash} 找零 {change}");

        Print("账单", BLLOpenBills.DBOpenBillsGetById(zdId));
        Print("账单明细", BLLBillConsume.BLLBillConsumeIDMingXi(zdId));
        Print("今日营业额", BLLOpenBills.BLLFrontSumMoney(now));
        Print("销售汇总", BLLOpenBills.SalesSummary(now.Date, now.Date.AddDays(1)));
    }

    static void Print(string title, DataSet ds)
    {
        Console.WriteLine("== " + title);
        foreach (DataTable t in ds.Tables)
        {
            Console.WriteLine(string.Join(" | ", t.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
            foreach (DataRow r in t.Rows)
                Console.WriteLine(string.Join(" | ", r.ItemArray));
        }
    }
}

/*
 * Tests purchasing, stock-out from the depot, depot rows, products and product types, suppliers
 * and storehouse types against the database. A purchase line records a bill line and raises the
 * dish's stock, while a stock-out records a stock-out row and lowers the depot qty. The tests
 * check that each pair moves together and rolls back together when one half fails. Helpers insert
 * a dish with price 10, or a product with one depot row at price 5. Dish stock is read with a
 * direct SQL query through Scalar.
 */
using System;
using System.Data;
using System.Linq;
using CashRegister.Common;
using CashRegister.Common.Product;
using Xunit;

namespace BLL.Tests
{
    public class WarehouseTests : DbTest
    {
        private static int Dish(string name, decimal stock) =>
            BLLMenus.BLLMenusInsert(new ProductSpu { msName = name, msPrice = 10, msStock = stock });

        /// <summary>
        /// Scalar runs SQL with a $1 parameter, and the result is cast to decimal to match msstock.
        /// </summary>
        private static decimal Stock(int msId) => (decimal)Scalar("select msstock from menus where msid = $1", msId);

        private static int Product(string name, int qty)
        {
            int id = BLLProduct.BLLProductInsert(new CProduct { ProductName = name, Unit = "kg", Price = 5 });
            BLLDepot.BLLDepotInsert(new CDepotStandard { productId = id, qty = qty, price = 5 });
            return id;
        }

        /// <summary>
        /// Expects exactly one depot row per product.
        /// </summary>
        private static int DepotQty(int productId) => BLLDepot.BLLDepotQuery().Single(d => d.productId == productId).qty;

        [Fact]
        public void Purchase_OrderIdsListsAndTwoLinesRaiseDishStock()
        {
            BLLFillShops.BLLFillShopsInsert(new CFillShops { fsName = "鲜菜行", fsSpell = "xcx" });
            int fsId = BLLFillShops.BLLFillShopsQuery()[0].fsId;
            string day = DateTime.Now.ToString("yyyyMMdd");
            // Purchase ids are "CG", today's date as yyyyMMdd, and a four-digit sequence. The
            // sequence moves to 0002 only after an order with 0001 is saved.
            string sId = BLLstock.GetNewCG();
            Assert.Equal("CG" + day + "0001", sId);
            BLLstock.BLLStockInssert(new CStock { sId = sId, fsId = fsId, sDate = DateTime.Now });
            Assert.Equal("CG" + day + "0002", BLLstock.GetNewCG());

            int a = Dish("鱼", 1), b = Dish("虾", 0);
            // Each line also carries a ProductSpu with the quantity to add: stock goes 1 + 5 = 6
            // and 0 + 3 = 3.
            BLLStockBillLists.BLLStockBillListsInsert(new CStockBillLists { sId = sId, msId = a, sblQty = 5, sblPrice = 2 }, new ProductSpu { msId = a, msAmount = 5 });
            BLLStockBillLists.BLLStockBillListsInsert(new CStockBillLists { sId = sId, msId = b, sblQty = 3, sblPrice = 4 }, new ProductSpu { msId = b, msAmount = 3 });
            Assert.Equal(6m, Stock(a));
            Assert.Equal(3m, Stock(b));

            var lines = BLLStockBillLists.BLLStockBillListsQueryId(sId);
            Assert.Equal(new[] { "鱼", "虾" }, lines.Select(l => l.msName));
            // sblMoney is qty times price: 5 × 2 = 10.
            Assert.Equal(10m, lines[0].sblMoney);
            DataRow row = BLLstock.BLLStockQuery().Tables[0].Rows[0];
            Assert.Equal("鲜菜行", row["fsname"]);
            // The order total adds up its lines: 10 + 3 × 4 = 22.
            Assert.Equal(22m, row["smoney"]);

            lines[1].sblQty = 1;
            BLLStockBillLists.BLLStockBillListsUpdate(lines[1]);
            // The search matches part of the order id, so the day string finds the order and an
            // unmatched prefix finds none.
            Assert.Equal(14m, BLLstock.BLLStockQueryXX(day).Tables[0].Rows[0]["smoney"]);
            Assert.Equal(0, BLLstock.BLLStockQueryXX("CG1999").Tables[0].Rows.Count);
            // The date range from today to tomorrow includes the order, while the range from two
            // days ago to yesterday does not.
            Assert.Equal(1, BLLstock.BLLStockDateQuery(DateTime.Today, DateTime.Today.AddDays(1)).Tables[0].Rows.Count);
            Assert.Equal(0, BLLstock.BLLStockDateQuery(DateTime.Today.AddDays(-2), DateTime.Today.AddDays(-1)).Tables[0].Rows.Count);
        }

        [Fact]
        public void Purchase_FailingLineRollsBackDishStock()
        {
            int a = Dish("鱼", 2);
            // "CG-NONE" matches no purchase order, so the insert throws. Stock stays at 2 and no
            // line row is left.
            Assert.ThrowsAny<Exception>(() => BLLStockBillLists.BLLStockBillListsInsert(
                new CStockBillLists { sId = "CG-NONE", msId = a, sblQty = 5, sblPrice = 2 }, new ProductSpu { msId = a, msAmount = 5 }));
            Assert.Equal(2m, Stock(a));
            Assert.Equal(0L, Scalar("select count(*) from stockbilllists"));
        }

        [Fact]
        public void StockOut_LowersDepot_CancelPutsBack_CarriedOutStays()
        {
            int p = Product("面粉", 10);
            // True for a product that has a depot row; false for q below, which has none.
            Assert.True(BLLDepot.BLLProductQuery(p));
            // A stock-out of 3 lowers the depot from 10 to 7 and records a stock-out row of 3.
            BLLDepot.BLLStockinsert(new CDepotStandard { productId = p, qty = 3 });
            Assert.Equal(7, DepotQty(p));
            var outs = BLLDepot.BLLStocktQuery();
            Assert.Equal("面粉", outs.Single().productName);
            Assert.Equal(3, outs[0].qty);

            // Cancelling by product id puts the 3 back: 7 + 3 = 10, and the stock-out row goes
            // away.
            BLLDepot.BLLStocktDelete(p);
            Assert.Equal(10, DepotQty(p));
            Assert.Empty(BLLDepot.BLLStocktQuery());

            BLLDepot.BLLStockinsert(new CDepotStandard { productId = p, qty = 4 });
            // After BLLDepotQtyDelete, cancelling neither returns the 4 nor removes the row. The
            // depot stays at 10 − 4 = 6 and one stock-out row remains.
            BLLDepot.BLLDepotQtyDelete(p);
            BLLDepot.BLLStocktDelete(p);
            Assert.Equal(6, DepotQty(p));
            Assert.Single(BLLDepot.BLLStocktQuery());
        }

        [Fact]
        public void StockOut_ErrorsLeaveDepotUnchanged()
        {
            int p = Product("面粉", 10);
            int q = BLLProduct.BLLProductInsert(new CProduct { ProductName = "盐" });
            Assert.False(BLLDepot.BLLProductQuery(q));
            // Taking 11 when only 10 are held throws. A product with no depot row throws
            // InvalidOperationException in particular.
            Assert.ThrowsAny<Exception>(() => BLLDepot.BLLStockinsert(new CDepotStandard { productId = p, qty = 11 }));
            Assert.Throws<InvalidOperationException>(() => BLLDepot.BLLStockinsert(new CDepotStandard { productId = q, qty = 1 }));
            // Both failures leave the depot at 10 and no stock-out rows.
            Assert.Equal(10, DepotQty(p));
            Assert.Empty(BLLDepot.BLLStocktQuery());
        }

        [Fact]
        public void Depot_RowsAndQuantities()
        {
            int p = Product("面粉", 10);
            CDepot d = BLLDepot.BLLDepotQuery().Single();
            Assert.Equal("面粉", d.productName);
            // BLLOpenBills also reads the depot with the product name joined in.
            Assert.Equal("面粉", BLLOpenBills.BllDeporyQueryDataSet().Tables[0].Rows[0]["productname"]);

            CDepotStandard cs = BLLDepot.BLLDepotQuery(d.orderId);
            cs.price = 8;
            BLLDepot.BLLDepotUpdate(cs);
            Assert.Equal(8m, BLLDepot.BLLDepotQuery(d.orderId).price);

            // The query starts at 0 here, so adding 2 and writing back gives 2.
            BLLDepot.BLLQty22Update(BLLDepot.BLLQty22Query(p) + 2, p);
            Assert.Equal(2, BLLDepot.BLLQty22Query(p));

            // BLLUpdateProQty sets the depot qty to the given value of 20 rather than adding to
            // it.
            Assert.True(BLLDepot.BLLUpdateProQty(new CDepot { productId = p, qty = 20 }));
            Assert.Equal(20, DepotQty(p));

            BLLDepot.BLLStockinsert(new CDepotStandard { productId = p, qty = 5 });
            CDepot o = BLLDepot.BLLStocktQuery().Single();
            // After the stock-out of 5, the depot holds 15. Raising the stock-out to 8 takes the
            // extra 3 from the depot: 15 − 3 = 12.
            Assert.True(BLLDepot.BLLUpdateProQtyStock(o, 8));
            Assert.Equal(12, DepotQty(p));
            Assert.Equal(8, BLLDepot.BLLStocktQuery().Single().qty);

            BLLDepot.BLLDepotDelete(d.orderId);
            Assert.Empty(BLLDepot.BLLDepotQuery());
            // A query by order id returns null once the row is deleted.
            Assert.Null(BLLDepot.BLLDepotQuery(d.orderId));
        }

        [Fact]
        public void ProductsAndTypes_DeleteBlockedWhileInUse()
        {
            BLLStorehouseType.BLLStorehouseTypeInsert("干货库");
            int st = BLLStorehouseType.BLLStorehouseTypeQuery()[0].stId;
            BLLProductType.BLLProductTypeInsert(new CProductType { ProductTypeName = "粮油", StoreID = st });
            BLLProductType.BLLProductTypeInsert1("调料", "c", st, "admin", DateTime.Now);
            var types = BLLProductType.BLLProductTypeQU();
            // Both types, whichever insert form created them, show their storehouse name.
            Assert.Equal(new[] { "干货库", "干货库" }, types.Select(t => t.StoreName));
            Assert.Equal(2, BLLProduct.BLLProductTypeQuerg().Count);
            int t1 = types[0].ProductTypeID;

            int p = BLLProduct.BLLProductInsert(new CProduct { ProductName = "面粉", ProductTypeID = t1 });
            // Looking up by id returns the name; looking up by name returns whether it exists.
            Assert.Equal("面粉", BLLProduct.BLLProductNameQuery(p));
            Assert.True(BLLProduct.BLLProductNameQuery("面粉"));
            Assert.False(BLLProduct.BLLProductNameQuery("米"));
            Assert.Single(BLLProduct.BLLProductTypeQueryID(t1));
            // BLLProductUP returns the rows changed: 1 for an existing id and 0 for an unknown
            // one.
            Assert.Equal(1, BLLProduct.BLLProductUP(new CProduct { ProductID = p, ProductName = "米", ProductTypeID = t1 }));
            Assert.Equal(0, BLLProduct.BLLProductUP(new CProduct { ProductID = p + 9, ProductName = "x" }));
            Assert.Equal("米", BLLProduct.BLLProductQuery().Single().ProductName);

            // The delete check is false and the delete throws while a product uses the type; both
            // change once the product is gone.
            Assert.False(BLLProductType.BLLProductTypeDeleteCheck(t1));
            Assert.ThrowsAny<Exception>(() => BLLProductType.BLLProductTypeDelete(t1));
            BLLProduct.DBProductDelete(p);
            Assert.True(BLLProductType.BLLProductTypeDeleteCheck(t1));
            types[0].ProductTypeName = "米面";
            Assert.Equal(1, BLLProductType.BLLProductTypeUpdate(types[0]));
            BLLProductType.BLLProductTypeDelete(t1);
            Assert.Equal("调料", BLLProductType.BLLProductTypeQuerg().Single().ProductTypeName);
        }

        [Fact]
        public void Suppliers_SearchUpdateDelete()
        {
            BLLFillShops.BLLFillShopsInsert(new CFillShops { fsName = "鲜菜行", fsSpell = "XCH", fsLinkman = "张三" });
            BLLFillShops.BLLFillShopsInsert(new CFillShops { fsName = "粮油店", fsSpell = "LYD", fsLinkman = "李四" });
            // Lower-case "xc" finds the supplier spelled "XCH", so case is ignored.
            Assert.Equal("鲜菜行", BLLFillShops.BLLFillShopsSpell("xc").Single().fsName);
            // BLLFillShopXX matches the linkman as well as the name.
            Assert.Equal("粮油店", BLLFillShops.BLLFillShopXX("李").Single().fsName);
            CFillShops f = BLLFillShops.BLLFillShopXX("鲜菜").Single();
            f.fsLinkman = "王五";
            BLLFillShops.BLLFillShopsUpdate(f);
            Assert.Equal(f.fsId, BLLFillShops.BLLFillShopXX("王五").Single().fsId);
            BLLFillShops.BLLFillShopIdDelete(f.fsId);
            Assert.Equal("粮油店", BLLFillShops.BLLFillShopsQuery().Single().fsName);
        }

        [Fact]
        public void StoreTypes_CrudAndDeleteInUseFails()
        {
            BLLStorehouseType.BLLStorehouseTypeInsert("冷库");
            CStorehouseType st = BLLStorehouseType.BLLStorehouseTypeQuery().Single();
            st.stName = "冻库";
            BLLStorehouseType.BLLStorehouseTypeUpdate(st);
            // BLLStorehouseIDQName returns the name for an id, and null once the type is deleted.
            Assert.Equal("冻库", BLLStorehouseType.BLLStorehouseIDQName(st.stId));

            int p = BLLProduct.BLLProductInsert(new CProduct { ProductName = "肉" });
            BLLDepot.BLLDepotInsert(new CDepotStandard { productId = p, stId = st.stId, qty = 1 });
            // A storehouse type referenced by a depot row cannot be deleted until that row is
            // removed.
            Assert.ThrowsAny<Exception>(() => BLLStorehouseType.BLLStorehouseTypeDelete(st.stId));
            BLLDepot.BLLDepotDelete(BLLDepot.BLLDepotQuery().Single().orderId);
            BLLStorehouseType.BLLStorehouseTypeDelete(st.stId);
            Assert.Empty(BLLStorehouseType.BLLStorehouseTypeQuery());
            Assert.Null(BLLStorehouseType.BLLStorehouseIDQName(st.stId));
        }
    }
}

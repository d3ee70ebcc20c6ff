/*
 * Exercises the dish-menu layer against the database: dishes, dish types, storehouse links, stock,
 * tastes and attributes, suppliers, recipe (BOM) rows and shop settings. Each test creates its own
 * rows through BLL insert calls. It then reads them back through the query calls and checks
 * counts, ids and field values. A dish type has to exist before a dish, because the dish stores
 * its mtId, so the Type helper always runs before Dish. Asserts such as Single on the storehouse
 * list expect the tables to hold only what the test itself inserted.
 */
using System.Collections.Generic;
using System.Linq;
using CashRegister.Common;
using CashRegister.Common.Product;
using Xunit;

namespace BLL.Tests
{
    public class MenusTests : DbTest
    {
        /// <summary>
        /// Inserts a type and gets its id by matching the name in the full list. Single throws if
        /// the name is missing or appears twice, so each test uses a type name only once.
        /// </summary>
        private static int Type(string name)
        {
            BLLMenuType.BLLMenuTypeInsert(name);
            return BLLMenuType.BLLMenuTypeQuerg().Single(t => t.mtName == name).mtId;
        }

        /// <summary>
        /// Returns the new msId from BLLMenusInsert, with the price fixed at 12 and stock
        /// defaulting to 10. stId may be null, so a dish can exist with no storehouse.
        /// </summary>
        private static int Dish(string name, string spell, int mtId, int? stId = null, decimal stock = 10)
        {
            return BLLMenus.BLLMenusInsert(new ProductSpu { msName = name, msSpell = spell, mtId = mtId, stId = stId, msPrice = 12, msStock = stock });
        }

        [Fact]
        public void DishesAreListedSearchedUpdatedAndDeleted()
        {
            BLLStorehouseType.BLLStorehouseTypeInsert("厨房");
            int st = BLLStorehouseType.BLLStorehouseTypeQuery().Single().stId;
            int hot = Type("热菜"), cold = Type("凉菜");
            // Dish a has storehouse st and type hot, while b has no storehouse and type cold. That
            // split is what lets the storehouse and type queries below each return exactly one
            // dish.
            int a = Dish("宫保鸡丁", "GBJD", hot, st), b = Dish("拍黄瓜", "PHG", cold);

            Assert.Equal(2, BLLMenus.BLLMenusQuery().Count);
            Assert.Equal("热菜", BLLMenus.BLLMenusIDQueryID(a).Single().mtName);
            // The lookup by type and name returns the dish id, or 0 when that name is not in the
            // given type, as the next line shows.
            Assert.Equal(a, BLLMenus.BLLMenusNameQueryID(hot, "宫保鸡丁"));
            Assert.Equal(0, BLLMenus.BLLMenusNameQueryID(cold, "宫保鸡丁"));
            // The lower-case part "ph" finds the dish spelled "PHG", so the spelling match ignores
            // case and needs only part of the text.
            Assert.Equal(b, BLLMenus.BLLMenusQueryMsSpell("ph").Single().msId);
            Assert.Equal(a, BLLMenus.BLLMenusStoreType(st).Single().msId);
            Assert.Equal(b, BLLMenus.BLLMenusTypeQueryID(cold).Single().msId);
            // BLLMenusQuerySqlWhere takes the text of a SQL condition as its filter, written with
            // the lower-case column names.
            Assert.Equal(b, BLLMenus.BLLMenusQuerySqlWhere("msprice = 12 and msname like '拍%'").Single().msId);

            // update: fields replaced, the bought quantity added to the stock
            ProductSpu m = BLLMenus.BLLMenusIDQueryID(b).Single();
            m.msName = "老醋黄瓜"; m.msPrice = 15; m.msAmount = 5;
            Assert.Equal(1, BLLMenus.BLLMenusUpdate(m));
            // Dish b was inserted without a storehouse, yet it ends up with stId equal to st, so
            // this call also sets the dish's storehouse.
            BLLMenus.BLLMenusUpdateCK(b, st);
            m = BLLMenus.BLLMenusIDQueryID(b).Single();
            // Worked number: stock starts at 10 from the Dish helper and msAmount 5 is added,
            // giving 15. The price of 15 is the replaced value.
            Assert.Equal(("老醋黄瓜", 15m, 15m, st), (m.msName, m.msPrice, m.msStock, m.stId));

            BLLMenus.DBMenusDelete(a);
            // Once the dish is deleted, the id lookup returns an empty list rather than throwing.
            Assert.Empty(BLLMenus.BLLMenusIDQueryID(a));
        }

        [Fact]
        public void DishTypesAndTheirDeleteCheck()
        {
            int t = Type("汤");
            // BLLMenuTypeIDQuery returns the type's name for an id, and null once the type is
            // deleted.
            Assert.Equal("汤", BLLMenuType.BLLMenuTypeIDQuery(t));
            BLLMenuType.BLLMenuTypeUpdate(new ProductClass { mtId = t, mtName = "汤羹" });
            Assert.Equal("汤羹", BLLMenuType.BLLMenuTypeIDQuery(t));

            int d = Dish("紫菜汤", "ZCT", t);
            // The check stays false while any dish still uses the type, so the dish is deleted
            // before the type.
            Assert.False(BLLMenuType.BLLMenusTypeDeleteCheck(t));
            BLLMenus.DBMenusDelete(d);
            Assert.True(BLLMenuType.BLLMenusTypeDeleteCheck(t));
            BLLMenuType.BLLMenuTypeDelete(t);
            Assert.Empty(BLLMenuType.BLLMenuTypeQuerg());
            Assert.Null(BLLMenuType.BLLMenuTypeIDQuery(t));
        }

        [Fact]
        public void DishOnAnOpenBillCannotBeDeletedAndStockFollowsTheSale()
        {
            int d = Dish("鱼香肉丝", "YXRS", Type("热菜"));
            // The check is true while no bill line uses the dish, and turns false once the line
            // below is added.
            Assert.True(BLLMenus.DBTestQueryIdCheck(d));

            BLLOpenBills.BLLOpenBillsInsert(new COpenBills { obId = "ZD202401010001", obType = "堂食" });
            // The bill line and a ProductSpu with the same msId and amount are passed together.
            // Selling 2 takes stock from 10 to 8 and shows sales of 2.
            BLLBillConsume.BLLBillConsumeInsertList(
                new CBillConsume { obId = "ZD202401010001", msId = d, msName = "鱼香肉丝", msPrice = 12, msAmount = 2 },
                new ProductSpu { msId = d, msAmount = 2 });
            Assert.False(BLLMenus.DBTestQueryIdCheck(d));
            ProductSpu m = BLLMenus.BLLMenusIDQueryID(d).Single();
            Assert.Equal((8m, 2m), (m.msStock, m.msSales));

            // The three calls start from stock 8 and end at 13, a net change of +5 from amounts 5,
            // 1 and 1. Only that total is asserted, not the direction of each call.
            BLLMenus.BLLMenusJXGStock(new ProductSpu { msId = d, msAmount = 5 });
            BLLMenus.BLLMenusUpdataStock(new ProductSpu { msId = d, msAmount = 1 });
            BLLMenus.BLLMenusDeleteUpdataMoney(new ProductSpu { msId = d, msAmount = 1 });
            Assert.Equal(13m, BLLMenus.BLLMenusIDQueryID(d).Single().msStock);
        }

        [Fact]
        public void MenuAndStoreShowsStockAndStoreName()
        {
            BLLStorehouseType.BLLStorehouseTypeInsert("吧台");
            int st = BLLStorehouseType.BLLStorehouseTypeQuery().Single().stId;
            int t = Type("酒水");
            Dish("可乐", "KL", t, st, 24);
            Dish("雪碧", "XB", t);

            // The joined list counts both dishes, including the one with no storehouse.
            Assert.Equal(2, BLLMenus.BLLMenuAndStore().Tables[0].Rows.Count);
            var row = BLLMenus.BLLMenuAndStoreBySpell("kl").Tables[0].Rows.Cast<System.Data.DataRow>().Single();
            // Columns are read by lower-case name and cast directly, so msstock comes back as
            // decimal and stname as string.
            Assert.Equal(("可乐", 24m, "吧台"), ((string)row["msname"], (decimal)row["msstock"], (string)row["stname"]));
        }

        [Fact]
        public void TastesAndAttributes()
        {
            int d = Dish("牛排", "NP", Type("西餐"));
            // Add returns the number of rows written: 0 for an empty list and 3 here. A repeated
            // name on the same dish is stored again rather than merged.
            Assert.Equal(0, BLLMenusAttr.Add(new List<CMenusAttr>()));
            Assert.Equal(3, BLLMenusAttr.Add(new List<CMenusAttr> {
                new CMenusAttr { msId = d, maName = "七分熟" }, new CMenusAttr { msId = d, maName = "全熟", maPrice = 2 },
                new CMenusAttr { msId = d, maName = "七分熟" } }));

            List<CMenusAttr> attrs = BLLMenusAttr.GetAttrs(d);
            Assert.Equal(3, attrs.Count);
            Assert.Equal(3, BLLMenus.BLLTasteQueryID(d).Tables[0].Rows.Count);
            // attrs[1] is taken to be the second attribute inserted, so GetAttrs returns rows in
            // insertion order.
            CMenusAttr a = BLLMenusAttr.GetById(attrs[1].maId);
            Assert.Equal((2m, "全熟"), (a.maPrice, a.maName));
            a.maName = "五分熟";
            Assert.Equal(1, BLLMenusAttr.Update(a));
            // GetById returns null for an id that has no row.
            Assert.Null(BLLMenusAttr.GetById(-1));

            // The list starts with an empty string and then gives each attribute name once. The
            // duplicated name appears a single time, and the renamed row shows its new name.
            Assert.Equal(new List<string> { "", "七分熟", "五分熟" }, BLLMenusAttr.GetStringList());
        }

        [Fact]
        public void Suppliers()
        {
            BLLMenus.InsertNewGys("绿源蔬菜", "王", "123", "城东", null);
            BLLMenus.InsertNewGys("海鲜行", "李", "456", "港口", null);
            // The search matches part of the supplier name. An empty text matches every supplier:
            // after deleting one of the two, the count is 1.
            var rows = BLLMenus.BLLQueryGys("蔬菜").Tables[0].Rows;
            Assert.Equal(1, rows.Count);
            BLLMenus.BLLDelGys((int)rows[0]["fsid"]);
            Assert.Equal(1, BLLMenus.BLLQueryGys("").Tables[0].Rows.Count);
        }

        [Fact]
        public void RecipesAreKeptAndSearched()
        {
            int t = Type("热菜");
            int gb = Dish("宫保鸡丁", "GBJD", t), yx = Dish("鱼香肉丝", "YXRS", t);
            int chicken = BLLProduct.BLLProductInsert(new CProduct { ProductName = "鸡肉" });
            int pork = BLLProduct.BLLProductInsert(new CProduct { ProductName = "猪肉" });
            int peanut = BLLProduct.BLLProductInsert(new CProduct { ProductName = "花生" });

            // bomId is left unset here and BLLBomInsert fills it in on this same object. A bomId
            // supplied by the caller, as in the "yx-pork" row, is kept.
            var c = new CBomStandard { msId = gb, productId = chicken, qty = 0.3m };
            BLLBom.BLLBomInsert(c);
            Assert.False(string.IsNullOrEmpty(c.bomId));
            BLLBom.BLLBomInsert(new CBomStandard { msId = gb, productId = peanut, qty = 0.1m });
            BLLBom.BLLBomInsert(new CBomStandard { bomId = "yx-pork", msId = yx, productId = pork, qty = 0.2m });

            // The three rows are two for gb and one for yx.
            Assert.Equal(3, BLLBom.BLLBomQuery().Count);
            Assert.Equal(chicken, BLLBom.BLLBomQuery(c.bomId).productId);
            CBom n = BLLBom.BLLNormalQuery("yx-pork");
            Assert.Equal(("鱼香肉丝", "猪肉"), (n.msName, n.productName));
            Assert.Null(BLLBom.BLLBomQuery("none"));

            c.qty = 0.25m;
            BLLBom.BLLBomUpdate(c);
            Assert.Equal(0.25m, BLLBom.BLLBomQuery(c.bomId).qty);

            // BLLMenuQuery needs the whole dish name, so a part of it gives false.
            // BLLMenuMsIdQuery returns 0 for an unknown name.
            Assert.True(BLLBom.BLLMenuQuery("宫保鸡丁"));
            Assert.False(BLLBom.BLLMenuQuery("宫保"));
            Assert.Equal(gb, BLLBom.BLLMenuMsIdQuery("宫保鸡丁"));
            Assert.Equal(0, BLLBom.BLLMenuMsIdQuery("无"));
            Assert.Equal(2, BLLBom.BLLBomQtyQuery(gb).Count);
            Assert.Equal(2, BLLBom.DBBomNamebyMenuId(gb).Count);

            // words: any of a list (empty ones ignored); dish words AND product words
            Assert.Equal(3, BLLBom.BLLMenuNameLike("宫保", "鱼香", null).Count);
            // Trace: all three words are empty or null, so nothing narrows the search and all 3
            // rows return.
            Assert.Equal(3, BLLBom.BLLMenuNameLike("", null, "").Count);
            Assert.Single(BLLBom.BLLBomNameLike("猪", "", null));
            // The two product words are combined with OR: the pork row plus the peanut row makes
            // 2.
            Assert.Equal(2, BLLBom.BLLBomNameLike("猪", "花生", null).Count);
            // The first three words are for dishes and the last three for products. Only gb's rows
            // match the dish word, and of those only the peanut row matches a product word, since
            // the pork row belongs to yx.
            Assert.Equal(peanut, BLLBom.BLL_BM_NameLike("鸡丁", null, null, "花", "猪", null).Single().productId);

            // Deleting by bomId leaves 2 of the 3 rows.
            BLLBom.BLLBomDelete(c.bomId);
            Assert.Equal(2, BLLBom.BLLBomQuery().Count);
        }

        [Fact]
        public void ShopSettings()
        {
            // Settings start at psTkf 0 and psKc true. The update writes both fields and returns
            // true, and a fresh read shows the new values.
            CParamSettings ps = BLLParamSettings.GetParamSettings();
            Assert.Equal((0m, true), (ps.psTkf, ps.psKc));
            ps.psTkf = 5; ps.psKc = false;
            Assert.True(BLLParamSettings.Updatetkf_kc_ParamSettings(ps));
            ps = BLLParamSettings.GetParamSettings();
            Assert.Equal((5m, false), (ps.psTkf, ps.psKc));
        }
    }
}

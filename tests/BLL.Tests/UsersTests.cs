/*
 * Covers login, password change and expiry, users, roles and their menu rights, employees and
 * employee types, and the text parsers in Business. Login goes through BLLUserss.BLLUser, which
 * returns the user's row with its role name, or no rows, so most checks count rows. Tests start
 * from the admin user in role 1, which has 9 menu rights, and add their own users and roles on
 * top. BLLUser is given the plain password, while BllUserSearch is given an MD5 hash made with
 * StrHelper.
 */
using System;
using System.Data;
using System.Linq;
using CashRegister.Common;
using Xunit;

namespace BLL.Tests
{
    public class UsersTests : DbTest
    {
        private static DataTable Login(string name, string pwd)
        {
            return BLLUserss.BLLUser(new CUsers { uName = name, CuPwd1 = pwd }).Tables[0];
        }

        /// <summary>
        /// Filters the whole user table in memory with DataTable.Select and converts the uid
        /// column. Single throws unless exactly one user has the name.
        /// </summary>
        private static int UserId(string name)
        {
            return BLLUserss.BLLAllUsers().Tables[0].Select("uname = '" + name + "'")
                .Select(r => Convert.ToInt32(r["uid"])).Single();
        }

        [Fact]
        public void LoginAcceptsRightPasswordOnly()
        {
            DataTable ok = Login("admin", "666666");
            Assert.Single(ok.Rows);
            // A correct login returns one row with the role's name; a wrong password or an unknown
            // name returns none.
            Assert.Equal("管理员", ok.Rows[0]["rname"]);
            Assert.Empty(Login("admin", "123456").Rows);
            Assert.Empty(Login("nobody", "666666").Rows);
        }

        [Fact]
        public void ChangePwdNeedsTheOldPasswordAndResetsItsDate()
        {
            // Moves every user's password date back 100 days so the expiry check sees it as
            // overdue.
            new DA.SqlHelpers().ExecuteNonQuery("update users set upwddate = now() - interval '100 days'");
            // days counts what is left of a 90-day term. Trace: 90 − 100 = −10 before the change,
            // and 90 right after ChangePwd.
            Assert.True(Convert.ToInt32(BLLUserss.JudgePwdOk("admin").Tables[0].Rows[0]["days"]) < 0);

            // A wrong old password throws, the message names the original password, and the stored
            // password stays as it was.
            Exception ex = Assert.ThrowsAny<Exception>(() => BLLUserss.ChangePwd("admin", "wrong", "abc123"));
            Assert.Contains("原密码", ex.Message);
            Assert.Single(Login("admin", "666666").Rows);

            BLLUserss.ChangePwd("admin", "666666", "abc123");
            Assert.Empty(Login("admin", "666666").Rows);
            Assert.Single(Login("admin", "abc123").Rows);
            Assert.Equal(90, Convert.ToInt32(BLLUserss.JudgePwdOk("admin").Tables[0].Rows[0]["days"]));
            // An unknown user gives no rows.
            Assert.Empty(BLLUserss.JudgePwdOk("nobody").Tables[0].Rows);
        }

        [Fact]
        public void UsersInsertUpdateDeleteAndControls()
        {
            BLLUserss.BLLUsersInsert(new CUsers { uName = "amy", CuPwd1 = "pw1", rId = 1 });
            Assert.Single(Login("amy", "pw1").Rows);
            int id = UserId("amy");
            // A user in role 1 gets that role's 9 menu rights, and SearchRoleId returns the role
            // id as text.
            Assert.Equal(9, BLLUserss.BLLUserControls(id).Tables[0].Rows.Count);
            Assert.Equal("1", BLLUserss.SearchRoleId(id));

            // An update with only the name keeps the password, and one with only the password
            // keeps the name and role.
            BLLUserss.BLLUsersUpdate(new CUsers { uId = id, uName = "amy2" });
            Assert.Single(Login("amy2", "pw1").Rows);
            BLLUserss.BLLUsersUpdate(new CUsers { uId = id, CuPwd1 = "pw2" });
            Assert.Single(Login("amy2", "pw2").Rows);
            Assert.Equal("1", BLLUserss.SearchRoleId(id));

            BLLUserss.BLLUsersDelete(id);
            // Once the user is deleted, SearchRoleId reads "-1" and only admin remains in
            // BllUserSearch.
            Assert.Equal("-1", BLLUserss.SearchRoleId(id));
            Assert.Empty(Login("amy2", "pw1").Rows);
            Assert.Single(new BLLUsers().BllUserSearch().Tables[0].Rows);
        }

        [Fact]
        public void AdminAddsUserWithDefaultPasswordAndUpdatesIt()
        {
            var m = new BLLUsersManages();
            // No password is given, so BllAddUser stores a default one, which the login below
            // uses.
            Assert.True(m.BllAddUser(new CUsers { uName = "bob", rId = 1 }));
            Assert.Single(Login("bob", "666666").Rows);
            CUsers bob = new CUsers { uName = "bob", CuPwd1 = StrHelper.EncryptToMD5("666666") };
            Assert.Single(new BLLUsers().BllUserSearch(bob).Tables[0].Rows);

            int id = UserId("bob");
            // UnewPwd carries the new password and the role stays 1.
            Assert.True(m.BllUpdateUser(new CUsers { uId = id, UnewPwd = "secret" }));
            Assert.Single(Login("bob", "secret").Rows);
            Assert.Equal("1", BLLUserss.SearchRoleId(id));
            // The count of 2 is admin plus bob.
            Assert.Equal(2, m.BllUserSerch().Tables[0].Rows.Count);

            Assert.True(m.BllDeleteUser(new CUsers { uId = id }));
            // A second delete of the same id returns false.
            Assert.False(m.BllDeleteUser(new CUsers { uId = id }));
            Assert.Empty(Login("bob", "secret").Rows);
        }

        [Fact]
        public void RolesAndRoleMenus()
        {
            var m = new BLLUsersManages();
            Assert.Equal(9, m.BllMenuSearch().Tables[0].Rows.Count);
            Assert.Equal(9, BLLMenusTiao.BLLMenusTiaoserch().Tables[0].Rows.Count);

            // BllAddRole returns the new row, including its rid.
            DataRow role = m.BllAddRole(new CRoles { rName = "收银" }).Tables[0].Rows[0];
            int rid = Convert.ToInt32(role["rid"]);
            Assert.Equal(rid, BLLRoles.BLLUsersID("收银"));
            // BLLUsersID returns -1 for an unknown role name.
            Assert.Equal(-1, BLLRoles.BLLUsersID("none"));
            Assert.Equal(2, new BLLUsers().BllRoleSerch().Tables[0].Rows.Count);

            Assert.True(m.BllAddRolesMenu(new CRolesMenu { rId = rid, mId = 1 }));
            Assert.True(m.BllAddRolesMenu(new CRolesMenu { rId = rid, mId = 4 }));
            // Adding the same role and menu pair again returns false, so each pair is stored once.
            Assert.False(m.BllAddRolesMenu(new CRolesMenu { rId = rid, mId = 4 }));
            Assert.Equal(2, m.BllRolesMenusSeachByRid(new CRoles { rId = rid }).Tables[0].Rows.Count);

            m.BllAddUser(new CUsers { uName = "cat", rId = rid });
            int uid = UserId("cat");
            // The new user's rights follow its role: menus 1 and 4 give these two names, in this
            // order.
            Assert.Equal(new[] { "前台营业", "开台点菜" },
                BLLUserss.BLLUserControls(uid).Tables[0].Rows.Cast<DataRow>().Select(r => (string)r["mname"]));
            Assert.Single(BLLRoles.BLLUsersRoles(rid).Tables[0].Rows);

            // Clearing the role's menus empties the user's rights, while role 1 keeps its 9.
            Assert.True(m.BllDelRolesMenusByRid(new CRolesMenu { rId = rid }));
            Assert.Empty(BLLUserss.BLLUserControls(uid).Tables[0].Rows);
            Assert.Equal(9, m.BllRolesMenusSeachByRid(new CRoles { rId = 1 }).Tables[0].Rows.Count);

            m.BllAddRolesMenu(new CRolesMenu { rId = rid, mId = 5 });
            // Removes the role's menu rights, its users and the role itself. The name no longer
            // resolves, the user's role reads "-1", and admin can still log in.
            Assert.True(m.BllDelRolesMenusAndUsersAndRolesByRid(new CRoles { rId = rid }));
            Assert.Equal(-1, BLLRoles.BLLUsersID("收银"));
            Assert.Equal("-1", BLLUserss.SearchRoleId(uid));
            Assert.Single(Login("admin", "666666").Rows);
        }

        [Fact]
        public void BllRolesListAddRenameDelete()
        {
            BLLRoles.BLLRolesIN("服务");
            int rid = BLLRoles.BLLUsersID("服务");
            BLLRoles.BLLRolesUP(rid, "领班");
            Assert.Equal(new[] { "管理员", "领班" }, BLLRoles.BLLRolesQu().Select(r => r.rName));
            // Inserting a name that is already used by a role throws.
            Assert.ThrowsAny<Exception>(() => BLLRoles.BLLRolesIN("领班"));

            BLLUserss.BLLUsersInsert(new CUsers { uName = "dan", CuPwd1 = "x", rId = rid });
            // A role that still has a user cannot be deleted, so the user is removed first.
            Assert.ThrowsAny<Exception>(() => BLLRoles.BLLRolesDel(rid));
            BLLUserss.BLLUsersDelete(UserId("dan"));
            BLLRoles.BLLRolesDel(rid);
            Assert.Single(BLLRoles.BLLRolesQu());
        }

        [Fact]
        public void EmployeesAndTheirLists()
        {
            int jl = BLLEmployeeType.BLLETypeQuery().Single(t => t.etName == "经理").etId;
            // An employee can be linked to a type by name (etName) or by id (etId), and the
            // per-type lists below find both.
            BLLEmployees.DBEmployeesAdd(new CEmployees { eName = "张三", etName = "收银员", ePhone = "123" });
            BLLEmployees.DBEmployeesAdd(new CEmployees { eName = "李四", etId = jl });
            BLLEmployees.DBEmployeesAdd(new CEmployees { eName = "张五", etName = "采购员" });

            // Each per-type list returns the one employee added with that type.
            Assert.Equal("张三", BLLEmployees.BLLEmployeesSYYQuery().Single().eName);
            Assert.Equal("李四", BLLEmployees.BLLEmpoleyeesJLQuery().Single().eName);
            Assert.Equal("张五", BLLEmployees.BLLEmployeesCGYQuery().Single().eName);
            // The name search matches part of the name, so two employees match.
            Assert.Equal(2, BLLEmployees.ELLmployeesNameQuery("张").Tables[0].Rows.Count);
            Assert.Single(BLLEmployees.BLLEmployeesTypeName("经理").Tables[0].Rows);
            DataTable all = BLLEmployees.BLLEmployeesQuerySY().Tables[0];
            Assert.Equal(3, all.Rows.Count);
            Assert.Equal("收银员", all.Rows[0]["etname"]);

            // First() is taken to be the first employee added: after it moves to the manager type,
            // the list of its old type is empty.
            CEmployees e = BLLEmployees.BLLEmployeesQuery().First();
            e.etId = jl;
            e.ePhone = "999";
            BLLEmployees.BLLEmployeesUpdate(e);
            DataRow row = BLLEmployees.BLLEmployeesIdQ(e.eId).Tables[0].Rows[0];
            Assert.Equal("经理", row["etname"]);
            Assert.Equal("999", row["ephone"]);
            Assert.Empty(BLLEmployees.BLLEmployeesSYYQuery());

            BLLEmployees.BLLEmployeesDelete(e.eId);
            Assert.Equal(2, BLLEmployees.BLLEmployeesQuery().Count);
            Assert.Empty(BLLEmployees.BLLEmployeesIdQ(e.eId).Tables[0].Rows);
        }

        [Fact]
        public void EmployeeTypes()
        {
            // Returns 1 or 0 depending on whether the name exists; a second insert of the same
            // name throws.
            Assert.Equal(0, BLLEmployeeType.BLLDBEmployeeTypeNameQ("厨师"));
            BLLEmployeeType.BLLEmployeeTypeInsert("厨师");
            Assert.Equal(1, BLLEmployeeType.BLLDBEmployeeTypeNameQ("厨师"));
            Assert.ThrowsAny<Exception>(() => BLLEmployeeType.BLLEmployeeTypeInsert("厨师"));

            CEmployeeType t = BLLEmployeeType.BLLETypeQuery().Single(x => x.etName == "厨师");
            t.etName = "大厨";
            BLLEmployeeType.BLLEmployeeTypeUpdate(t);
            Assert.Equal(0, BLLEmployeeType.BLLDBEmployeeTypeNameQ("厨师"));
            // Five types after one insert means four existed beforehand, which the final count of
            // 4 confirms.
            Assert.Equal(5, BLLEmployeeType.BLLETypeQuery().Count);

            BLLEmployees.DBEmployeesAdd(new CEmployees { eName = "王", etId = t.etId });
            // A type still used by an employee cannot be deleted.
            Assert.ThrowsAny<Exception>(() => BLLEmployeeType.BLLEmployeeTypeDelete(t.etId));
            BLLEmployees.BLLEmployeesDelete(BLLEmployees.BLLEmployeesQuery().Single().eId);
            BLLEmployeeType.BLLEmployeeTypeDelete(t.etId);
            Assert.Equal(4, BLLEmployeeType.BLLETypeQuery().Count);
        }

        [Fact]
        public void BusinessParsesGoodAndBadInput()
        {
            // The parsers trim spaces and return the value's ToString text, so expected values are
            // built with ToString to match the current culture.
            Assert.Equal(12.5.ToString(), Business.GetDoublefromStr(" " + 12.5.ToString() + " "));
            Assert.Equal("42", Business.GetIntFromStr(" 42 "));
            Assert.Equal(new DateTime(2024, 3, 5).ToString(), Business.GetDateTimeFromStr("2024-03-05"));
            // Null, empty and non-numeric input all give null.
            foreach (string bad in new[] { null, "", "abc" })
            {
                Assert.Null(Business.GetDoublefromStr(bad));
                Assert.Null(Business.GetIntFromStr(bad));
                Assert.Null(Business.GetDateTimeFromStr(bad));
            }
            // Integer parsing rejects a decimal and a value beyond the int range.
            Assert.Null(Business.GetIntFromStr("1.5"));
            Assert.Null(Business.GetIntFromStr("99999999999"));
        }
    }
}

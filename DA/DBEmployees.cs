/*
 * Employee reads and writes, each one statement on the shared helper. Reads join the type table to
 * carry the type name and come back as typed lists or as DataSets. The three role getters go
 * through OfType with a fixed type name. Add and update take the type either by id or, when the id
 * is null, by looking its name up inside the same statement.
 */
using System.Collections.Generic;
using System.Data;
using CashRegister.Common;

namespace DA
{
    public class DBEmployees : DBBase
    {
        /// <summary>
        /// The left join keeps employees whose etid matches no type, with a null etname; callers
        /// append a where and order by after the trailing space.
        /// </summary>
        private const string Cols =
            "select e.eid, e.ename, e.etid, t.etname, e.esex, e.ephone, e.eaddress, e.eremark from employees e left join employeetype t on t.etid = e.etid ";

        public DBEmployees() { }

        public DBEmployees(SqlHelpers sh) : base(sh) { }

        /// <summary>The managers (经理).</summary>
        public List<CEmployees> DBEmployeeJLQuery()
        {
            return OfType("经理");
        }

        /// <summary>The cashiers (收银员).</summary>
        public List<CEmployees> DBEmployeeSYYQuery()
        {
            return OfType("收银员");
        }

        /// <summary>The purchasers (采购员).</summary>
        public List<CEmployees> DBEmployeesCGYQuery()
        {
            return OfType("采购员");
        }

        /// <summary>e.etId, or when it is null the type named e.etName.</summary>
        public void DBEmployeesAdd(CEmployees e)
        {
            // The subquery gives null when no type has the name, so etid is then null, and it
            // raises an error when more than one type has it. etName comes last as $7, so $1 to $6
            // follow the column list.
            sh.ExecuteNonQuery(
                "insert into employees (ename, etid, esex, ephone, eaddress, eremark) values ($1, coalesce($2, (select etid from employeetype where etname = $7)), $3, $4, $5, $6)",
                e.eName, e.etId, e.eSex, e.ePhone, e.eAddress, e.eRemark, e.etName);
        }

        public void DBEmployeesDelete(int eId)
        {
            sh.ExecuteNonQuery("delete from employees where eid = $1", eId);
        }

        /// <summary>Employees whose name contains eName.</summary>
        public DataSet DBEmployeesNameQuery(string eName)
        {
            // A null eName becomes empty, so every employee matches.
            return sh.ExecuteDataSet(Cols + "where e.ename like '%' || $1 || '%' order by e.eid", eName ?? "");
        }

        public List<CEmployees> DBEmployeesQuery()
        {
            return sh.Query<CEmployees>(Cols + "order by e.eid");
        }

        /// <summary>All employees with their type name.</summary>
        public DataSet DBEmployeesQuerySY()
        {
            return sh.ExecuteDataSet(Cols + "order by e.eid");
        }

        /// <summary>Employees of the type named etName.</summary>
        public DataSet DBEmployeesTypeName(string etName)
        {
            return sh.ExecuteDataSet(Cols + "where t.etname = $1 order by e.eid", etName);
        }

        public void DBEmployeesUpdate(CEmployees e)
        {
            sh.ExecuteNonQuery(
                "update employees set ename = $2, etid = coalesce($3, (select etid from employeetype where etname = $8)), esex = $4, ephone = $5, eaddress = $6, eremark = $7 where eid = $1",
                e.eId, e.eName, e.etId, e.eSex, e.ePhone, e.eAddress, e.eRemark, e.etName);
        }

        public DataSet DBEmployeesIdQ(int eId)
        {
            return sh.ExecuteDataSet(Cols + "where e.eid = $1", eId);
        }

        /// <summary>
        /// Filtering on t.etname drops employees with no type, so the left join acts as an inner
        /// join here.
        /// </summary>
        private List<CEmployees> OfType(string etName)
        {
            return sh.Query<CEmployees>(Cols + "where t.etname = $1 order by e.eid", etName);
        }
    }
}

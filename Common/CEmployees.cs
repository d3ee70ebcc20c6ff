/*
 * An employee with an optional type id; etName carries that type's name next to it, as in
 * CEmployeeType.
 */
namespace CashRegister.Common
{
    public class CEmployees
    {
        public int eId { get; set; }
        public string eName { get; set; }
        public int? etId { get; set; }
        public string etName { get; set; }
        public string eSex { get; set; }
        public string ePhone { get; set; }
        public string eAddress { get; set; }
        public string eRemark { get; set; }
    }
}

using System.Linq;
using CashRegister.Common;

namespace DA
{
    public class ParamSettings : DBBase
    {
        public ParamSettings() { }

        public ParamSettings(SqlHelpers sh) : base(sh) { }

        /// <summary>The shop's single settings row (null when missing).</summary>
        public CParamSettings GetParamSettings()
        {
            return sh.Query<CParamSettings>("select * from paramsettings order by psid limit 1").FirstOrDefault();
        }

        /// <summary>Writes tkf and kc (as the name says) into the single row; true when a row changed.</summary>
        public bool Updatetkf_kc_ParamSettings(CParamSettings cps)
        {
            return sh.ExecuteNonQuery(
                "update paramsettings set pstkf = $1, pskc = $2 where psid = (select min(psid) from paramsettings)",
                cps.psTkf, cps.psKc) > 0;
        }
    }
}

/*
 * Loads the shop's CParamSettings and writes them back through ParamSettings, opening and
 * disposing one instance per call.
 */
using DA;
using CashRegister.Common;

namespace BLL
{
    public static class BLLParamSettings
    {
        public static CParamSettings GetParamSettings()
        {
            using (ParamSettings ps=new ParamSettings())
            {
                return ps.GetParamSettings();
            }
        }
        //餐厅类型更新
        public static bool Updatetkf_kc_ParamSettings(CParamSettings cps)
        {
            using (ParamSettings ps = new ParamSettings())
            {
                // The bool comes straight from the data layer; the settings are not validated
                // here.
                return ps.Updatetkf_kc_ParamSettings(cps);
            }
        }
    }
}

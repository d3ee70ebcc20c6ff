/*
 * Reads and writes the single CParamSettings object through a new DBParamSettings for each call,
 * disposing it afterwards.
 */
using DA;
using Common;

namespace BLL
{
    public static class BLLParamSettings
    {
        public static CParamSettings GetParamSettings()
        {
            using (DBParamSettings bll = new DBParamSettings())
            {
                return bll.GetParamSettings();
            }
        }

        public static bool UpdateParamSettings(CParamSettings cps)
        {
            using (DBParamSettings bll = new DBParamSettings())
            {

                // Returns the bool from UpdateParamSettings unchanged, so callers can tell whether
                // the save was reported as done.
                return bll.UpdateParamSettings(cps);
            }
        }
    }
}

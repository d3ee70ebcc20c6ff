using System;
using System.Collections.Generic;
using System.Data;
using CashRegister.Common;
using CashRegister.Common.Product;

namespace DA
{
    public class ParamSettings : DBBase
    {
        public ParamSettings() { }

        public ParamSettings(SqlHelpers sh) : base(sh) { }

        public CParamSettings GetParamSettings()
        {
            throw new NotImplementedException();
        }

        public bool Updatetkf_kc_ParamSettings(CParamSettings cps)
        {
            throw new NotImplementedException();
        }
    }
}

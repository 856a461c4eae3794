/*
 * Builds the visibility-toggle child for the 1Zb horizontal rebar group of a door wall symbol,
 * anchoring it at a height taken from that group's rebar lines and binding it to
 * RebarH_1Zb_LastVisibleProperty.
 */
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Interface;
using System;
using System.Linq;

namespace BeePC_Model.ParamModel {
    #region BeePCHost

    public partial class WallFamilySymbolEnt_Door : WallFamilySymbolEnt , IBeePCHost_Wall_Door
    {
        #region 

        // 弱条件链接之 是否可见 1+Zb
        public IBeePCChild_IsVisibleControl GetIsVisibleControl_1Zb()
        {
            // At least one rebar is needed, since ElementAt(-1) throws on an empty sequence;
            // Count() re-enumerates on each use.
            var mState = GetRebarHs_1Zb();
            XYZ mOrigin = null;
            // Y is always Thickness/2 + 300 and X is 0, so only Z depends on the rebars and the
            // flag.
            if (mState.Count() > 2)
            {
                if (RebarH_1Zb_LastVisible == 1)
                {
                    // With flag 1, Z is the start Z of the third-from-last rebar.
                    mOrigin = new XYZ(0, Thickness/2+300, mState.ElementAt(mState.Count() - 3).BeePCLine.XYZ1.Z);
                }
                else
                {
                    // Otherwise Z is midway between the third-from-last and last rebars, e.g. 200
                    // and 400 give 300.
                    mOrigin = new XYZ(0, Thickness / 2 + 300, (mState.ElementAt(mState.Count() - 3).BeePCLine.XYZ1.Z + mState.ElementAt(mState.Count() - 1).BeePCLine.XYZ1.Z) / 2);
                }
            }
            else
            {
                if (RebarH_1Zb_LastVisible == 1)
                {
                    mOrigin = new XYZ(0, Thickness / 2 + 300, mState.ElementAt(mState.Count() - 1).BeePCLine.XYZ1.Z);
                }
                else
                {
                    mOrigin = new XYZ(0, Thickness / 2 + 300, (mState.ElementAt(mState.Count() - 1).BeePCLine.XYZ1.Z + mState.ElementAt(mState.Count() - 1).BeePCLine.XYZ1.Z) / 2);
                }
            }

            return 
                new BeePCChildEnt_IsVisibleControl(this,
                    this,
                    RebarH_1Zb_LastVisibleProperty,
                    mOrigin);
        }

        #endregion

      
    }

    #endregion


}

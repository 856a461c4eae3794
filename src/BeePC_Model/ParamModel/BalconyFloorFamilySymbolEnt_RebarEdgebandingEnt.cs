/*
 * Registers the parameters of one edge-banding bar as properties created per object, each named
 * after the Revit parameter it maps to. It then loads their values into the parameter table. It
 * replaces the base class's static-field scan, so the thirteen properties registered here make up
 * the whole table.
 */
using BeePC_Model.ParamModel.Base;
using Autodesk.Revit.DB;

namespace BeePC_Model.ParamModel
{
    public partial class BalconyFloorFamilySymbolEnt
    {
        public partial class RebarEdgebandingEnt
        {
            /// <summary>
            /// 登记本根钢筋的参数并从图元读入：参数名为“封边”+索引名称+参数+方向，如“封边00突出长度左”
            /// （基类构造时调用，此时 IndexName 尚未赋值，故用所在组刚设定的 StaticIndexName）
            /// </summary>
            protected override void InitPropertyValueDic(Element element)
            {
                // Clearing first makes a repeat call rebuild the table rather than add duplicate
                // keys, which Add would reject.
                propertyValueDic.Clear();
                string name = "封边" + StaticIndexName;
                // Each pair takes the LU and RD direction names as suffix, giving one Revit
                // parameter per end; offsets, hook lengths, angles and out lengths are doubles.
                EdgebandingUpOffset_LUProperty = RevitParamProperty.Register("EdgebandingUpOffset_LU", typeof(double), name + "上偏移值" + LU_DirectionName);
                EdgebandingUpOffset_RDProperty = RevitParamProperty.Register("EdgebandingUpOffset_RD", typeof(double), name + "上偏移值" + RD_DirectionName);
                EdgebandingLeftOffset_LUProperty = RevitParamProperty.Register("EdgebandingLeftOffset_LU", typeof(double), name + "左偏移值" + LU_DirectionName);
                EdgebandingLeftOffset_RDProperty = RevitParamProperty.Register("EdgebandingLeftOffset_RD", typeof(double), name + "左偏移值" + RD_DirectionName);
                EdgebandingHookLineLength_LUProperty = RevitParamProperty.Register("EdgebandingHookLineLength_LU", typeof(double), name + "弯勾平直段长度" + LU_DirectionName);
                EdgebandingHookLineLength_RDProperty = RevitParamProperty.Register("EdgebandingHookLineLength_RD", typeof(double), name + "弯勾平直段长度" + RD_DirectionName);
                EdgebandingAngle_LUProperty = RevitParamProperty.Register("EdgebandingAngle_LU", typeof(double), name + "弯勾角度" + LU_DirectionName);
                EdgebandingAngle_RDProperty = RevitParamProperty.Register("EdgebandingAngle_RD", typeof(double), name + "弯勾角度" + RD_DirectionName);
                EdgebandingOutLength_LUProperty = RevitParamProperty.Register("EdgebandingOutLength_LU", typeof(double), name + "突出长度" + LU_DirectionName);
                EdgebandingOutLength_RDProperty = RevitParamProperty.Register("EdgebandingOutLength_RD", typeof(double), name + "突出长度" + RD_DirectionName);
                // The diameter has no direction suffix, so both ends share one parameter, e.g.
                // "封边00钢筋直径" for index 00.
                EdgebandingDiameterProperty = RevitParamProperty.Register("EdgebandingDiameter", typeof(double), name + "钢筋直径");
                // End types are read and written as integers.
                EdgebandingEndType_LUProperty = RevitParamProperty.Register("EdgebandingEndType_LU", typeof(int), name + "末端类型" + LU_DirectionName);
                EdgebandingEndType_RDProperty = RevitParamProperty.Register("EdgebandingEndType_RD", typeof(int), name + "末端类型" + RD_DirectionName);
                foreach (RevitParamProperty item in new[]
                {
                    EdgebandingUpOffset_LUProperty, EdgebandingUpOffset_RDProperty, EdgebandingLeftOffset_LUProperty, EdgebandingLeftOffset_RDProperty,
                    EdgebandingHookLineLength_LUProperty, EdgebandingHookLineLength_RDProperty, EdgebandingAngle_LUProperty, EdgebandingAngle_RDProperty,
                    EdgebandingOutLength_LUProperty, EdgebandingOutLength_RDProperty, EdgebandingDiameterProperty, EdgebandingEndType_LUProperty, EdgebandingEndType_RDProperty
                })
                {
                    // With no element every value is null. Otherwise ReadParamValue reads by the
                    // registered type, so a parameter the element lacks reads as 0 for these
                    // numeric kinds.
                    propertyValueDic.Add(item, new RevitParamValue(element == null ? null : ReadParamValue(element, item)));
                }
            }
        }
    }
}

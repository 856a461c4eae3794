/*
 * Holds the corner-cut options of the bottom-slab rebar editor and turns the chosen
 * outstanding-length rule of the first or second bar into a length in whole units. GetFstOutLength
 * and GetSedOutLength differ only in the bar index, out type and custom length they hand to
 * GetRebarOutLength. That method reads the bar diameter from the slab's family symbol, or half the
 * thickness of the element the slab meets. A null result means no length was derived.
 */
using System;

using BeePC_BaseModel.Enum;
using BeePC_ResourceLibrary.RevitLibrary;

using Autodesk.Revit.DB;

namespace BeePC_Model.IxvirioUIModel
{
    /// <summary>
    /// 底板配筋编辑窗口缺角处理参数
    /// </summary>
    public struct FloorCutAngleParameter
    {
        /// <summary>
        /// 底板缺角放大处理后是否在支座
        /// (1.) true-底板缺角放大处理后位置在支座位置
        /// (2.) false-底板缺角放大处理后位置脱离支座
        /// (3.) 当缺角上下不对称，放大处理的时候会按照应用到缺角的上侧料。此时支座只会按照上侧料进行缺角处理。
        /// </summary>
        public bool IsSupport { get; set; }

        /// <summary>
        /// 缺角放大长度
        /// </summary>
        public int ShelveLength { get; set; }

        /// <summary>
        /// 第一钢筋出筋类型
        /// </summary>
        public RebarOutType FstOutType { get; set; }

        /// <summary>
        /// 第一钢筋自定义出筋长度
        /// </summary>
        public int FstCustomOutLength { get; set; }

        /// <summary>
        /// 第二钢筋出筋类型
        /// </summary>
        public RebarOutType SedOutType { get; set; }

        /// <summary>
        /// 第二钢筋自定义出筋长度
        /// </summary>
        public int SedCustomOutLength { get; set; }

        /// <summary>
        /// 获取第一钢筋出筋长度
        /// </summary>
        /// <param name="pcFloor"></param>
        /// <param name="intersectElement"></param>
        /// <returns></returns>
        public int? GetFstOutLength(FamilyInstance pcFloor, Element intersectElement = null)
        {
            // Bar index 1 makes GetRebarOutLength read the "1#钢筋直径" symbol parameter, and
            // FstCustomOutLength is returned only when FstOutType is 自定义.
            return GetRebarOutLength(pcFloor, 1, FstOutType, FstCustomOutLength, intersectElement);
        }

        /// <summary>
        /// 获取第二钢筋出筋长度
        /// </summary>
        /// <param name="pcFloor"></param>
        /// <param name="intersectElement"></param>
        /// <returns></returns>
        public int? GetSedOutLength(FamilyInstance pcFloor, Element intersectElement = null)
        {
            // Any index other than 1 reads "2#钢筋直径", so passing 2 selects the second bar's
            // diameter.
            return GetRebarOutLength(pcFloor, 2, SedOutType, SedCustomOutLength, intersectElement);
        }

        /// <summary>
        /// For 支座一半 the halving is integer division, so a wall thickness of 205 gives 102. An
        /// intersecting element that is not a Wall must be a FamilyInstance with a "墙厚" symbol
        /// parameter, because otherwise the as-cast yields null and the member access throws.
        /// </summary>
        private int? GetRebarOutLength(FamilyInstance pcFloor, int type,RebarOutType outType, int defRebarOutValue, Element intersectElement = null)
        {
            //钢筋直径的五倍
            if (outType == RebarOutType.钢筋直径的五倍)
            {
                // A diameter parameter of 8 gives 5 × 8 = 40.
                return 5 * Convert.ToInt32(RoutineMathod.GetElementParameterValue(type == 1 ? "1#钢筋直径" : "2#钢筋直径",
                    pcFloor.Symbol.Parameters, false));
            }
            //自定义
            else if (outType == RebarOutType.自定义)
            {
                // The stored custom length is returned unchanged, including 0.
                return defRebarOutValue;
            }
            //异形柱-墙
            else if (outType == RebarOutType.支座一半 && intersectElement != null)
            {
                //墙
                if (intersectElement is Wall)
                {
                    //墙厚
                    return
                        Convert.ToInt32(
                            RoutineMathod.GetElementParameterValue("厚度",
                                (intersectElement as Wall).WallType.Parameters, false)) / 2;
                }
                //异形柱
                else
                {
                    //墙厚
                    return
                        Convert.ToInt32(
                            RoutineMathod.GetElementParameterValue("墙厚",
                                (intersectElement as FamilyInstance).Symbol.Parameters, false)) / 2;
                }
            }
            // This is reached for 支座一半 with no intersecting element and for any other out type, so
            // null tells the caller that no rule produced a length.
            return null;
        }

    }
}

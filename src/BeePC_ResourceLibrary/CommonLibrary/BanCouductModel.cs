/*
 * Holds the extensible-storage key for a composite floor's serial name, and clears that name by
 * writing an empty string under the key.
 */
using Autodesk.Revit.DB;
using BeePC_ResourceLibrary.RevitLibrary;

namespace BeePC_ResourceLibrary.CommonLibrary
{
    /// <summary>
    /// 叠合板编号
    /// </summary>
    public static class BanCouductModel
    {
        /// <summary>
        /// 编号在图元扩展数据中的名称
        /// </summary>
        public const string SerialNameKey = "SerialName";

        /// <summary>
        /// 删除叠合板已有的编号（板的附属构件改变后编号失效），需在事务中调用
        /// </summary>
        public static void DelBanSerialName(FamilyInstance fi)
        {
            fi.WriteSchemaPToElment(SerialNameKey, string.Empty, false);
        }
    }
}

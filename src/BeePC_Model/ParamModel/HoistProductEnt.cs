/*
 * Finds the Revit family and family type that match a selected product. It builds a display name
 * from the selection's type and model names and assembles an expected family name from a fixed
 * prefix, the type name, an FMode suffix and an optional trailing character. It then takes the
 * first family in the document with that exact name, and within it the first type whose name
 * equals the model name. The properties are set only in the constructor.
 */
#region

using System.Linq;
using BeePC_Model.IxvirioUIModel;
using Autodesk.Revit.DB;

#endregion

namespace BeePC_Model.ParamModel {
    /// <summary>
    ///     吊装机具实体
    /// </summary>
    public class HoistProductEnt {
        /// <summary>
        ///     构造
        /// </summary>
        /// <param name="selProductInfo"></param>
        /// <param name="productInfo"></param>
        /// <param name="doc"></param>
        /// <param name="isAttached"></param>
        public HoistProductEnt(SelBuiltInFitting selProductInfo, ProductInfo productInfo, Document doc, bool isAttached = false) {
            {
                // Both inputs are stored first because the name and family lookups below read
                // SelProductInfo.
                SelProductInfo = selProductInfo;
                ProductInfo = productInfo;

                // With TypeName "A" and ModelName "B" this gives 【alderel】/【A】/【B】.
                Name = "【alderel】/【" + SelProductInfo.TypeName + "】/【" + SelProductInfo.ModelName + "】";

                // With TypeName "A", FMode 3 and isAttached false, the expected name is the prefix
                // followed by A_梁族.
                string familyName = "杭州嗡嗡科技" + SelProductInfo.TypeName;
                // FMode values other than 2, 3, 4, 6 and 7 add no suffix.
                switch (SelProductInfo.FMode) {
                    case 4:
                        familyName += "_柱";
                        break;
                    case 2:
                        familyName += "_墙";
                        break;
                    case 3:
                        familyName += "_梁";
                        break;
                    case 6:
                        familyName += "_阳台板";
                        break;
                    case 7:
                        familyName += "_外墙";
                        break;
                }

                if (!isAttached)
                    familyName += "族";

                // The match is exact string equality, and a missing family leaves Family null.
                Family = new FilteredElementCollector(doc).OfClass(typeof(Family)).Select(p => p as Family)
                    .FirstOrDefault(p => p.Name == familyName);
            }
            // Fs stays null when no family was found or none of its types has the model name.
            if (Family != null)
                Fs = Family.GetFamilySymbolIds().Select(p => doc.GetElement(p))
                    .Select(p => p as FamilySymbol)
                    .FirstOrDefault(p => p.Name == SelProductInfo.ModelName);
        }

        /// <summary>
        ///     名称
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        ///     选择的产品信息
        /// </summary>
        public SelBuiltInFitting SelProductInfo { get; private set; }

        /// <summary>
        ///     产品信息
        /// </summary>
        public ProductInfo ProductInfo { get; private set; }

        /// <summary>
        ///     族
        /// </summary>
        public Family Family { get; private set; }

        /// <summary>
        ///     【族类型】
        /// </summary>
        public FamilySymbol Fs { get; private set; }
    }
}

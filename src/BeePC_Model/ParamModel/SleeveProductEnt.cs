/*
 * Builds a sleeve product description from two records: SelProductInfo supplies the product type,
 * factory abbreviation and spec text used in the names, and ProductInfo's numbered column strings
 * are parsed into diameters, heights and ring positions. Which columns feed which value depends on
 * whether ProductType contains "半灌浆" or "全灌浆". RingEnt is a separate holder for a diameter and two
 * load values.
 */
using BeePC_Model.IxvirioUIModel;
using System;
using System.Linq;

namespace BeePC_Model.ParamModel
{
    public class SleeveProductEnt
    {
        public string Name { get; private set; }
        /// <summary>
        /// 显示名
        /// </summary>
        public string ShowName { get; private set; }
        public SelProductInfo SelProductInfo { get; private set; }
        public ProductInfo ProductInfo { get; private set; }
        /// <summary>
        /// 上直径
        /// </summary>
        public double Diameter_Up { get; private set; }
        /// <summary>
        /// 下直径
        /// </summary>
        public double Diameter_Down { get; private set; }
        /// <summary>
        /// 外径
        /// </summary>
        public double Diameter_OutSide { get; private set; }
        /// <summary>
        /// 高度
        /// </summary>
        public double Height { get; private set; }
        /// <summary>
        /// 上灌浆段长
        /// </summary>
        public double Height_Up { get; private set; }
        /// <summary>
        /// 下灌浆段长
        /// </summary>
        public double Height_Down { get; private set; }
        /// <summary>
        /// 内拉环距离上端距离
        /// </summary>
        public double Position_In { get; private set; }
        /// <summary>
        /// 外拉环距离上端距离
        /// </summary>
        public double Position_Out { get; private set; }
        public SleeveProductEnt(SelProductInfo selProductInfo, ProductInfo productInfo)
        {
            SelProductInfo = selProductInfo;
            ProductInfo = productInfo;
            // Name stays null, and ShowName unset, if ProductType contains none of the markers
            // checked below.
            Name = null;
            // The combined check comes first because a type containing both "异径" and "半灌浆" would
            // also match the next branch; the three names differ only in the middle part, which
            // ShowName leaves out.
            if (SelProductInfo.ProductType.Contains("异径") && SelProductInfo.ProductType.Contains("半灌浆"))
            {
                Name = "【" + SelProductInfo.FactoryAbbreviation + "】/【异径半灌浆套筒】/【" + SelProductInfo.ColumnValue1 + "】";
                ShowName = "【" + SelProductInfo.FactoryAbbreviation + "】/【" + SelProductInfo.ColumnValue1 + "】";
            }
            else if (SelProductInfo.ProductType.Contains("半灌浆"))
            {
                Name = "【" + SelProductInfo.FactoryAbbreviation + "】/【半灌浆套筒】/【" + SelProductInfo.ColumnValue1 + "】";
                ShowName = "【" + SelProductInfo.FactoryAbbreviation + "】/【" + SelProductInfo.ColumnValue1 + "】";
            }
            else if (SelProductInfo.ProductType.Contains("全灌浆"))
            {
                Name = "【" + SelProductInfo.FactoryAbbreviation + "】/【全灌浆套筒】/【" + SelProductInfo.ColumnValue1 + "】";
                ShowName = "【" + SelProductInfo.FactoryAbbreviation + "】/【" + SelProductInfo.ColumnValue1 + "】";
            }

            // Defaults are set first, so a type matching neither branch keeps them all. If a parse
            // throws, each value assigned before it keeps its parsed number and the rest keep
            // their defaults.
            try
            {
                Diameter_Up = 22;
                Diameter_Down = 22;
                Diameter_OutSide = 45;
                Height = 230;
                Height_Up = 176;
                Height_Down = 30.5;
                Position_In = 30;
                Position_Out = 181;
                // Covers the "异径" variant too. The lower diameter keeps only the text before the
                // first full-width comma '，', and the lower grouting length only the text before
                // '['.
                if (SelProductInfo.ProductType.Contains("半灌浆"))
                {
                    //上直径
                    Diameter_Up = double.Parse(ProductInfo.ColumnValue2.Replace("⌀", ""));
                    //下直径
                    Diameter_Down = double.Parse(ProductInfo.ColumnValue3.Replace("⌀", "").Split('，')[0]);
                    //外径
                    Diameter_OutSide = double.Parse(ProductInfo.ColumnValue4.Replace("⌀", ""));
                    //长度
                    Height = double.Parse(ProductInfo.ColumnValue5);
                    //上灌浆段长
                    Height_Up = double.Parse(ProductInfo.ColumnValue7);
                    //下灌浆段长
                    Height_Down = double.Parse(ProductInfo.ColumnValue6.Split('[')[0]);
                    //内拉环
                    Position_In = double.Parse(ProductInfo.ColumnValue8);
                    //外拉环
                    Position_Out = double.Parse(ProductInfo.ColumnValue9);
                }
                else if (SelProductInfo.ProductType.Contains("全灌浆"))
                {
                    // Both diameters come from ColumnValue2 before its first ASCII comma, so here
                    // Diameter_Up always equals Diameter_Down.
                    Diameter_Up = double.Parse(ProductInfo.ColumnValue2.Replace("⌀", "").Split(',')[0]);
                    Diameter_Down = double.Parse(ProductInfo.ColumnValue2.Replace("⌀", "").Split(',')[0]);
                    Diameter_OutSide = double.Parse(ProductInfo.ColumnValue3.Replace("⌀", ""));
                    Height = double.Parse(ProductInfo.ColumnValue4);
                    // Both grouting lengths drop everything from the first '['; note the upper one
                    // reads column 8 and the lower one column 7.
                    Height_Up = double.Parse(ProductInfo.ColumnValue8.Split('[')[0]);
                    Height_Down = double.Parse(ProductInfo.ColumnValue7.Split('[')[0]);
                    Position_In = double.Parse(ProductInfo.ColumnValue5);
                    Position_Out = double.Parse(ProductInfo.ColumnValue6);
                }
            }
            catch
            {
                // Any exception, including one from a missing column value, is caught here and
                // reported with Name, which may be null; construction still completes.
                BeePC_ResourceLibrary.CommonLibrary.BeePCMessageBox.Show(Name + "    解析出错");
            }
        }
    }

    /// <summary>
    /// A plain value holder: the constructor sets all three values, and the public setters let
    /// callers change them later.
    /// </summary>
    public class RingEnt
    {
        public double Diameter { get; set; }
        public double Load_HPB300 { get; set; }
        public double Load_Q235B { get; set; }

        public RingEnt(double diameter, double load_HPB300, double load_Q235B)
        {
            Diameter = diameter;
            Load_HPB300 = load_HPB300;
            Load_Q235B = load_Q235B;
        }
    }
}

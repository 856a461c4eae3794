/*
 * Keeps the six sleeve selections of a door-type exterior wall entity (a lower and an upper one
 * for each of the left, right and middle holes) in step with the shared catalogue
 * FamilyEnt.WallViewModel.SleeveProductEnts. Each selection is held twice: as a type name stored
 * through SetValue, and as a resolved SleeveProductEnt. The six list properties rebuild filtered
 * views of the catalogue on every read, keyed on bar diameter and Sleeve_Type.
 * InitSleeveProductEnt and AdjustSleeve turn names back into products and blank or replace names
 * that no longer match, while the ResetSleeveProduct methods take the first candidate from a
 * hole's list. The LinkSet methods then copy product dimensions into sleeve parameters and derive
 * rebar lengths, and for each hole the lower one must run before the upper one, whose formula
 * reads what the lower one wrote.
 */
using System;
using System.Linq;
using System.Collections.ObjectModel;

using Autodesk.Revit.DB;

using BeePC_Model.ParamModel.Interface;
using BeePC_Model.ParamModel.Beam;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 外墙门类型构件实体
    /// </summary>
    public partial class ExteriorWallFamilySymbolEnt_Door : ExteriorWallFamilySymbolEnt, IBeePCHost_ExteriorWall_Door
    {
        /// <summary>
        /// 左上预留孔洞套筒类型
        /// </summary>
        public string Left_Sleeve_Type_Up
        {
            get { return (string)GetValue(Left_Sleeve_Type_UpProperty); }
            // A null or empty value is dropped silently, so a type name cannot be cleared through
            // this setter. Code that must blank a name, such as InitSleeveProductEnt and
            // AdjustSleeve, calls SetValue directly. A non-empty value is written with both
            // trailing flags true, as in the other type setters here.
            set { if (!string.IsNullOrEmpty(value)) { SetValue(Left_Sleeve_Type_UpProperty, value, true, true); } }
        }
        /// <summary>
        /// 右侧预留孔洞套筒类型
        /// </summary>
        public string Right_Sleeve_Type
        {
            get { return (string)GetValue(Right_Sleeve_TypeProperty); }
            set { if (!string.IsNullOrEmpty(value)) { SetValue(Right_Sleeve_TypeProperty, value, true, true); } }
        }
        /// <summary>
        /// 右上预留孔洞套筒类型
        /// </summary>
        public string Right_Sleeve_Type_Up
        {
            get { return (string)GetValue(Right_Sleeve_Type_UpProperty); }
            set { if (!string.IsNullOrEmpty(value)) { SetValue(Right_Sleeve_Type_UpProperty, value, true, true); } }
        }
        /// <summary>
        /// 中间预留孔洞套筒类型
        /// </summary>
        public string Body_Sleeve_Type
        {
            get { return (string)GetValue(Body_Sleeve_TypeProperty); }
            // The middle-hole names drive lists and fallbacks keyed on RebarV_3a_Diameter_Left,
            // with no right-side diameter involved.
            set { if (!string.IsNullOrEmpty(value)) { SetValue(Body_Sleeve_TypeProperty, value, true, true); } }
        }
        /// <summary>
        /// 中间预留孔洞套筒类型
        /// </summary>
        public string Body_Sleeve_Type_Up
        {
            get { return (string)GetValue(Body_Sleeve_Type_UpProperty); }
            set { if (!string.IsNullOrEmpty(value)) { SetValue(Body_Sleeve_Type_UpProperty, value, true, true); } }
        }
        /// <summary>
        /// 预留孔洞套筒类型（一下）
        /// </summary>
        public string Sleeve_Type
        {
            get { return (string)GetValue(Sleeve_TypeProperty); }
            // Unlike the other type setters, this one accepts null or empty. The product lists
            // depend on this value and are empty when it is unset.
            set { SetValue(Sleeve_TypeProperty, value, true, true); }
        }

        /// <summary>
        /// 左侧预留孔洞（全灌浆）一下套筒集合
        /// </summary>
        public ObservableCollection<SleeveProductEnt> SleeveProductEnts_Left
        {
            get
            {
                // The same backing collection instance is cleared and refilled on every read
                // rather than replaced, so a view bound to it keeps its reference and receives
                // Clear and Add notifications. Reading the property is what rebuilds it, which is
                // why the property-change notifications in InitSleeveProductEnt and AdjustSleeve
                // refresh these lists.
                sleeveProductEnts_Left.Clear();
                // The lower list filters on SelProductInfo.ColumnValue2 and on the name containing
                // Sleeve_Type. If Sleeve_Type is null, the list is empty.
                var q = FamilyEnt.WallViewModel.SleeveProductEnts.Where(p => p.SelProductInfo.ColumnValue2.Contains("⌀" + RebarV_2ZaL_Diameter_Left) && Sleeve_Type != null && p.Name.Contains(Sleeve_Type));
                // Contains is a substring test, so with RebarV_2ZaL_Diameter_Left = 16, any
                // product whose SelProductInfo.ColumnValue2 text includes "⌀16" passes the
                // diameter part of the filter.
                foreach (var s in q) { sleeveProductEnts_Left.Add(s); }
                return sleeveProductEnts_Left;
            }
        }
        /// <summary>
        /// 左侧预留孔洞（上）套筒集合
        /// </summary>
        public ObservableCollection<SleeveProductEnt> SleeveProductEnts_Left_Up
        {
            get
            {
                sleeveProductEnts_Left_Up.Clear();
                // The upper list reads ProductInfo rather than SelProductInfo and chooses the
                // column by grout kind. For Sleeve_Type "半灌浆", the diameter must appear in
                // ColumnValue3 and the name must contain "半灌浆". For "全灌浆", the diameter must
                // appear in ColumnValue2 and the name must contain "全灌浆". Any other Sleeve_Type,
                // null included, leaves the list empty.
                var q = FamilyEnt.WallViewModel.SleeveProductEnts.Where(p => (p.ProductInfo.ColumnValue3.Contains("⌀" + RebarV_2ZaL_Diameter_Left) && p.Name.Contains("半灌浆") && Sleeve_Type == "半灌浆")
                                                                           || (p.ProductInfo.ColumnValue2.Contains("⌀" + RebarV_2ZaL_Diameter_Left) && p.Name.Contains("全灌浆") && Sleeve_Type == "全灌浆"));
                foreach (var s in q) { sleeveProductEnts_Left_Up.Add(s); }
                return sleeveProductEnts_Left_Up;
            }
        }
        /// <summary>
        /// 右侧预留孔洞（全灌浆）一下套筒集合
        /// </summary>
        public ObservableCollection<SleeveProductEnt> SleeveProductEnts_Right
        {
            get
            {
                sleeveProductEnts_Right.Clear();
                // Mirrors SleeveProductEnts_Left with the right-side diameter, so left and right
                // candidates differ when the bar sizes differ.
                var q = FamilyEnt.WallViewModel.SleeveProductEnts.Where(p => p.SelProductInfo.ColumnValue2.Contains("⌀" + RebarV_2ZaL_Diameter_Right) && Sleeve_Type != null && p.Name.Contains(Sleeve_Type));
                foreach (var s in q) { sleeveProductEnts_Right.Add(s); }
                return sleeveProductEnts_Right;
            }
        }
        /// <summary>
        /// 右侧预留孔洞（上）套筒集合
        /// </summary>
        public ObservableCollection<SleeveProductEnt> SleeveProductEnts_Right_Up
        {
            get
            {
                sleeveProductEnts_Right_Up.Clear();
                // Same grout-kind column rule as SleeveProductEnts_Left_Up, keyed on
                // RebarV_2ZaL_Diameter_Right.
                var q = FamilyEnt.WallViewModel.SleeveProductEnts.Where(p => (p.ProductInfo.ColumnValue3.Contains("⌀" + RebarV_2ZaL_Diameter_Right) && p.Name.Contains("半灌浆") && Sleeve_Type == "半灌浆")
                                                                           || (p.ProductInfo.ColumnValue2.Contains("⌀" + RebarV_2ZaL_Diameter_Right) && p.Name.Contains("全灌浆") && Sleeve_Type == "全灌浆"));
                foreach (var s in q) { sleeveProductEnts_Right_Up.Add(s); }
                return sleeveProductEnts_Right_Up;
            }
        }
        /// <summary>
        /// 中间预留孔洞（全灌浆）一下套筒集合
        /// </summary>
        public ObservableCollection<SleeveProductEnt> SleeveProductEnts_Body
        {
            get
            {
                sleeveProductEnts_Body.Clear();
                // The middle hole filters only on RebarV_3a_Diameter_Left, and its single
                // selection later feeds both the left and right middle parameters in
                // LinkSet_SleeveProduct_Body.
                var q = FamilyEnt.WallViewModel.SleeveProductEnts.Where(p => p.SelProductInfo.ColumnValue2.Contains("⌀" + RebarV_3a_Diameter_Left) && Sleeve_Type != null && p.Name.Contains(Sleeve_Type));
                foreach (var s in q) { sleeveProductEnts_Body.Add(s); }
                return sleeveProductEnts_Body;
            }
        }
        /// <summary>
        /// 中间预留孔洞（上）套筒集合
        /// </summary>
        public ObservableCollection<SleeveProductEnt> SleeveProductEnts_Body_Up
        {
            get
            {
                sleeveProductEnts_Body_Up.Clear();
                // Same grout-kind column rule as the other upper lists, keyed on
                // RebarV_3a_Diameter_Left.
                var q = FamilyEnt.WallViewModel.SleeveProductEnts.Where(p => (p.ProductInfo.ColumnValue3.Contains("⌀" + RebarV_3a_Diameter_Left) && p.Name.Contains("半灌浆") && Sleeve_Type == "半灌浆")
                                                                           || (p.ProductInfo.ColumnValue2.Contains("⌀" + RebarV_3a_Diameter_Left) && p.Name.Contains("全灌浆") && Sleeve_Type == "全灌浆"));
                foreach (var s in q) { sleeveProductEnts_Body_Up.Add(s); }
                return sleeveProductEnts_Body_Up;
            }
        }
        /// <summary>
        /// 左侧预留孔洞（一下）套筒产品实体
        /// </summary>
        public SleeveProductEnt Left_SleeveProduct { get; set; }
        /// <summary>
        /// 左侧预留孔洞（上）套筒产品实体
        /// </summary>
        public SleeveProductEnt Left_SleeveProduct_Up { get; set; }
        /// <summary>
        /// 右侧预留孔洞（一下）套筒产品实体
        /// </summary>
        public SleeveProductEnt Right_SleeveProduct { get; set; }
        /// <summary>
        /// 右侧预留孔洞（上）套筒产品实体
        /// </summary>
        public SleeveProductEnt Right_SleeveProduct_Up { get; set; }
        /// <summary>
        /// 中间预留孔洞（一下）套筒产品实体
        /// </summary>
        public SleeveProductEnt Body_SleeveProduct { get; set; }
        /// <summary>
        /// 中间预留孔洞（上）套筒产品实体
        /// </summary>
        public SleeveProductEnt Body_SleeveProduct_Up { get; set; }

        /// <summary>
        /// 初始化套筒产品实体
        /// </summary>
        public void InitSleeveProductEnt()
        {
            // Everything runs inside WantToModify. List notifications go first so bound lists
            // rebuild, then each stored name is resolved to a product, unmatched names are
            // blanked, and the six type-name notifications close the run. Unlike AdjustSleeve,
            // this never substitutes a replacement product and never calls the LinkSet methods, so
            // stored sleeve dimensions stay as they are.
            WantToModify(() =>
            {
                OnPropertyChanged("SleeveProductEnts_Left"); OnPropertyChanged("SleeveProductEnts_Left_Up");
                OnPropertyChanged("SleeveProductEnts_Right"); OnPropertyChanged("SleeveProductEnts_Right_Up");
                OnPropertyChanged("SleeveProductEnts_Body"); OnPropertyChanged("SleeveProductEnts_Body_Up");

                // Matching is an exact name comparison against the whole catalogue, not the
                // filtered lists, so a product outside the current diameter filter is still
                // accepted. With duplicate names the first one wins, and with no match the product
                // is null.
                Left_SleeveProduct = FamilyEnt.WallViewModel.SleeveProductEnts.FirstOrDefault(p => p.Name == Left_Sleeve_Type);
                Left_SleeveProduct_Up = FamilyEnt.WallViewModel.SleeveProductEnts.FirstOrDefault(p => p.Name == Left_Sleeve_Type_Up);
                Right_SleeveProduct = FamilyEnt.WallViewModel.SleeveProductEnts.FirstOrDefault(p => p.Name == Right_Sleeve_Type);
                Right_SleeveProduct_Up = FamilyEnt.WallViewModel.SleeveProductEnts.FirstOrDefault(p => p.Name == Right_Sleeve_Type_Up);
                Body_SleeveProduct = FamilyEnt.WallViewModel.SleeveProductEnts.FirstOrDefault(p => p.Name == Body_Sleeve_Type);
                Body_SleeveProduct_Up = FamilyEnt.WallViewModel.SleeveProductEnts.FirstOrDefault(p => p.Name == Body_Sleeve_Type_Up);

                // Only unmatched names are touched. They are blanked with SetValue and both flags
                // false because the public setters ignore an empty string. For example, a stored
                // name absent from the catalogue becomes "" while Left_SleeveProduct stays null.
                if (Left_SleeveProduct == null) { SetValue(Left_Sleeve_TypeProperty, Left_SleeveProduct == null ? "" : Left_SleeveProduct.Name, false, false); }
                if (Left_SleeveProduct_Up == null) { SetValue(Left_Sleeve_Type_UpProperty, Left_SleeveProduct_Up == null ? "" : Left_SleeveProduct_Up.Name, false, false); }
                if (Right_SleeveProduct == null) { SetValue(Right_Sleeve_TypeProperty, Right_SleeveProduct == null ? "" : Right_SleeveProduct.Name, false, false); }
                if (Right_SleeveProduct_Up == null) { SetValue(Right_Sleeve_Type_UpProperty, Right_SleeveProduct_Up == null ? "" : Right_SleeveProduct_Up.Name, false, false); }
                if (Body_SleeveProduct == null) { SetValue(Body_Sleeve_TypeProperty, Body_SleeveProduct == null ? "" : Body_SleeveProduct.Name, false, false); }
                if (Body_SleeveProduct_Up == null) { SetValue(Body_Sleeve_Type_UpProperty, Body_SleeveProduct_Up == null ? "" : Body_SleeveProduct_Up.Name, false, false); }

                // Raised for all six names, matched or not, so bound controls reread the values
                // after the blanking above.
                OnPropertyChanged("Left_Sleeve_Type"); OnPropertyChanged("Left_Sleeve_Type_Up");
                OnPropertyChanged("Right_Sleeve_Type"); OnPropertyChanged("Right_Sleeve_Type_Up");
                OnPropertyChanged("Body_Sleeve_Type"); OnPropertyChanged("Body_Sleeve_Type_Up");
            });
        }

        /// <summary>
        /// 寻找连动
        /// </summary>
        public override void AdjustSleeve()
        {
            // Overrides the base AdjustSleeve. After refreshing the lists, it handles each hole
            // lower-then-upper in the order left, right, middle, repairing names that no longer
            // resolve. It then runs the LinkSet methods and finally raises the type-name
            // notifications.
            OnPropertyChanged("SleeveProductEnts_Left"); OnPropertyChanged("SleeveProductEnts_Left_Up");
            OnPropertyChanged("SleeveProductEnts_Right"); OnPropertyChanged("SleeveProductEnts_Right_Up");
            OnPropertyChanged("SleeveProductEnts_Body"); OnPropertyChanged("SleeveProductEnts_Body_Up");

            SleeveProductEnt productEnt_Left = FamilyEnt.WallViewModel.SleeveProductEnts.FirstOrDefault(p => p.Name == Left_Sleeve_Type);
            // A stored name that no longer matches any product is replaced by the first product
            // whose ColumnValue2 equals "⌀" followed by the side's bar diameter. If none matches, the
            // type is cleared to "" with adjust and intelligent flags on. An empty name skips this
            // and only assigns the product, which is then null.
            if (productEnt_Left == null && !string.IsNullOrEmpty(Left_Sleeve_Type))
            {
                // The fallback compares ColumnValue2 with ==, not Contains as the lists do, so
                // only a product whose column is exactly "⌀" followed by the diameter qualifies.
                SleeveProductEnt paramFamilyStructuralEnt = FamilyEnt.WallViewModel.SleeveProductEnts.FirstOrDefault(p => p.SelProductInfo.ColumnValue2 == "⌀" + RebarV_2ZaL_Diameter_Left);
                // In this branch Left_SleeveProduct is not reassigned, so
                // LinkSet_SleeveProduct_Left below works from the product held before this call.
                if (paramFamilyStructuralEnt != null) { Left_Sleeve_Type = paramFamilyStructuralEnt.Name; }
                else { SetValue(Left_Sleeve_TypeProperty, "", true, true); }
            }
            else { Left_SleeveProduct = productEnt_Left; }
            SleeveProductEnt productEnt_Left_UP = FamilyEnt.WallViewModel.SleeveProductEnts.FirstOrDefault(p => p.Name == Left_Sleeve_Type_Up);
            // The upper fallback differs from the lower one. It runs only when an earlier upper
            // product exists and the top is not 闭合, and it looks for a product whose
            // SelProductInfo.ColumnValue2 equals that earlier product's. Otherwise the result of
            // the name lookup is stored as it is, possibly null.
            if (productEnt_Left_UP == null && Left_SleeveProduct_Up != null && WallTopType != Wall_TopType.闭合)
            {
                // Left_SleeveProduct_Up has not been reassigned yet at this point, so it still
                // holds the product from the previous resolve.
                SleeveProductEnt paramFamilyStructuralEnt = FamilyEnt.WallViewModel.SleeveProductEnts.FirstOrDefault(p => p.SelProductInfo.ColumnValue2 == Left_SleeveProduct_Up.SelProductInfo.ColumnValue2);
                if (paramFamilyStructuralEnt != null) { Left_Sleeve_Type_Up = paramFamilyStructuralEnt.Name; }
                else { SetValue(Left_Sleeve_Type_UpProperty, "", true, true); }
            }
            else { Left_SleeveProduct_Up = productEnt_Left_UP; }

            SleeveProductEnt productEnt_Right = FamilyEnt.WallViewModel.SleeveProductEnts.FirstOrDefault(p => p.Name == Right_Sleeve_Type);
            // Same fallback as the left side, keyed on RebarV_2ZaL_Diameter_Right.
            if (productEnt_Right == null && !string.IsNullOrEmpty(Right_Sleeve_Type))
            {
                // Equality test as on the left side, so a diameter that matches only as a
                // substring of a longer column value does not qualify.
                SleeveProductEnt paramFamilyStructuralEnt = FamilyEnt.WallViewModel.SleeveProductEnts.FirstOrDefault(p => p.SelProductInfo.ColumnValue2 == "⌀" + RebarV_2ZaL_Diameter_Right);
                if (paramFamilyStructuralEnt != null) { Right_Sleeve_Type = paramFamilyStructuralEnt.Name; }
                else { SetValue(Right_Sleeve_TypeProperty, "", true, true); }
            }
            else { Right_SleeveProduct = productEnt_Right; }
            SleeveProductEnt productEnt_Right_UP = FamilyEnt.WallViewModel.SleeveProductEnts.FirstOrDefault(p => p.Name == Right_Sleeve_Type_Up);
            // Same upper fallback as the left side, keyed on the earlier right upper product.
            if (productEnt_Right_UP == null && Right_SleeveProduct_Up != null && WallTopType != Wall_TopType.闭合)
            {
                SleeveProductEnt paramFamilyStructuralEnt = FamilyEnt.WallViewModel.SleeveProductEnts.FirstOrDefault(p => p.SelProductInfo.ColumnValue2 == Right_SleeveProduct_Up.SelProductInfo.ColumnValue2);
                if (paramFamilyStructuralEnt != null) { Right_Sleeve_Type_Up = paramFamilyStructuralEnt.Name; }
                else { SetValue(Right_Sleeve_Type_UpProperty, "", true, true); }
            }
            else { Right_SleeveProduct_Up = productEnt_Right_UP; }

            SleeveProductEnt productEnt_Body = FamilyEnt.WallViewModel.SleeveProductEnts.FirstOrDefault(p => p.Name == Body_Sleeve_Type);
            // Same fallback as the left side, keyed on RebarV_3a_Diameter_Left.
            if (productEnt_Body == null && !string.IsNullOrEmpty(Body_Sleeve_Type))
            {
                SleeveProductEnt paramFamilyStructuralEnt = FamilyEnt.WallViewModel.SleeveProductEnts.FirstOrDefault(p => p.SelProductInfo.ColumnValue2 == "⌀" + RebarV_3a_Diameter_Left);
                if (paramFamilyStructuralEnt != null) { Body_Sleeve_Type = paramFamilyStructuralEnt.Name; }
                else { SetValue(Body_Sleeve_TypeProperty, "", true, true); }
            }
            else { Body_SleeveProduct = productEnt_Body; }
            SleeveProductEnt productEnt_Body_UP = FamilyEnt.WallViewModel.SleeveProductEnts.FirstOrDefault(p => p.Name == Body_Sleeve_Type_Up);
            // Same upper fallback as the left side, keyed on the earlier middle upper product.
            if (productEnt_Body_UP == null && Body_SleeveProduct_Up != null && WallTopType != Wall_TopType.闭合)
            {
                SleeveProductEnt paramFamilyStructuralEnt = FamilyEnt.WallViewModel.SleeveProductEnts.FirstOrDefault(p => p.SelProductInfo.ColumnValue2 == Body_SleeveProduct_Up.SelProductInfo.ColumnValue2);
                if (paramFamilyStructuralEnt != null) { Body_Sleeve_Type_Up = paramFamilyStructuralEnt.Name; }
                else { SetValue(Body_Sleeve_Type_UpProperty, "", true, true); }
            }
            else { Body_SleeveProduct_Up = productEnt_Body_UP; }

            // The lower LinkSet calls run first because the upper formulas read the Sleeve_Height
            // and Sleeve_Depth_L2 values the lower calls write. Upper rebar lengths are derived
            // only when the top is 闭合; for any other top type they are not written here.
            WantToModify(() =>
            {
                LinkSet_SleeveProduct_Left(); LinkSet_SleeveProduct_Right(); LinkSet_SleeveProduct_Body();
                if (WallTopType == Wall_TopType.闭合) { LinkSet_SleeveProduct_Up_Left(); LinkSet_SleeveProduct_Up_Right(); LinkSet_SleeveProduct_Up_Body(); }
            });

            // Sent after any replacement or blanking above, so bound controls show the final
            // names.
            OnPropertyChanged("Left_Sleeve_Type"); OnPropertyChanged("Left_Sleeve_Type_Up");
            OnPropertyChanged("Right_Sleeve_Type"); OnPropertyChanged("Right_Sleeve_Type_Up");
            OnPropertyChanged("Body_Sleeve_Type"); OnPropertyChanged("Body_Sleeve_Type_Up");
        }

        #region 左侧预留孔洞 一下
        /// <summary>
        /// 重置左侧预留孔洞套筒类型
        /// </summary>
        public void ResetSleeveProduct_Left()
        {
            // Takes the first candidate from the freshly rebuilt SleeveProductEnts_Left, writes
            // its name with both flags false and raises the notification by hand, then copies the
            // product's dimensions. An empty list leaves the product null and the name "", and
            // LinkSet_SleeveProduct_Left then returns without writing.
            Left_SleeveProduct = SleeveProductEnts_Left.FirstOrDefault(p => p.SelProductInfo.ColumnValue2.Contains("⌀" + RebarV_2ZaL_Diameter_Left));
            SetValue(Left_Sleeve_TypeProperty, Left_SleeveProduct == null ? "" : Left_SleeveProduct.Name, false, false);
            OnPropertyChanged("Left_Sleeve_Type");
            // Must come before the upper part: LinkSet_SleeveProduct_Up_Left reads
            // Sleeve_Height_Left and Sleeve_Depth_L2_Left, which this call has just set from the
            // new lower product.
            LinkSet_SleeveProduct_Left();

            // The predicate re-applies the grout-kind column rule of SleeveProductEnts_Left_Up.
            // When Sleeve_Type is neither "半灌浆" nor "全灌浆", the list is empty and the upper product
            // becomes null.
            Left_SleeveProduct_Up = SleeveProductEnts_Left_Up.FirstOrDefault(p => (p.ProductInfo.ColumnValue3.Contains("⌀" + RebarV_2ZaL_Diameter_Left) && Sleeve_Type == "半灌浆")
                                                                                || (p.ProductInfo.ColumnValue2.Contains("⌀" + RebarV_2ZaL_Diameter_Left) && Sleeve_Type == "全灌浆"));
            SetValue(Left_Sleeve_Type_UpProperty, Left_SleeveProduct_Up == null ? "" : Left_SleeveProduct_Up.Name, false, false);
            OnPropertyChanged("Left_Sleeve_Type_Up");
            // Unlike AdjustSleeve, this runs the upper link whatever WallTopType is.
            LinkSet_SleeveProduct_Up_Left();
        }
        #endregion

        #region 右侧预留孔洞 一下
        /// <summary>
        /// 重置右侧预留孔洞套筒类型
        /// </summary>
        public void ResetSleeveProduct_Right()
        {
            // Same sequence as ResetSleeveProduct_Left for the right hole, keyed on
            // RebarV_2ZaL_Diameter_Right.
            Right_SleeveProduct = SleeveProductEnts_Right.FirstOrDefault(p => p.SelProductInfo.ColumnValue2.Contains("⌀" + RebarV_2ZaL_Diameter_Right));
            SetValue(Right_Sleeve_TypeProperty, Right_SleeveProduct == null ? "" : Right_SleeveProduct.Name, false, false);
            OnPropertyChanged("Right_Sleeve_Type");
            LinkSet_SleeveProduct_Right();

            Right_SleeveProduct_Up = SleeveProductEnts_Right_Up.FirstOrDefault(p => (p.ProductInfo.ColumnValue3.Contains("⌀" + RebarV_2ZaL_Diameter_Right) && Sleeve_Type == "半灌浆")
                                                                                 || (p.ProductInfo.ColumnValue2.Contains("⌀" + RebarV_2ZaL_Diameter_Right) && Sleeve_Type == "全灌浆"));
            SetValue(Right_Sleeve_Type_UpProperty, Right_SleeveProduct_Up == null ? "" : Right_SleeveProduct_Up.Name, false, false);
            OnPropertyChanged("Right_Sleeve_Type_Up");
            LinkSet_SleeveProduct_Up_Right();
        }
        #endregion

        #region 中间预留孔洞 一下
        /// <summary>
        /// 重置中间预留孔洞套筒类型
        /// </summary>
        public void ResetSleeveProduct_Body()
        {
            // Same sequence for the middle hole, keyed on RebarV_3a_Diameter_Left. Its LinkSet
            // writes both the left and right middle parameter sets.
            Body_SleeveProduct = SleeveProductEnts_Body.FirstOrDefault(p => p.SelProductInfo.ColumnValue2.Contains("⌀" + RebarV_3a_Diameter_Left));
            SetValue(Body_Sleeve_TypeProperty, Body_SleeveProduct == null ? "" : Body_SleeveProduct.Name, false, false);
            OnPropertyChanged("Body_Sleeve_Type");
            LinkSet_SleeveProduct_Body();

            Body_SleeveProduct_Up = SleeveProductEnts_Body_Up.FirstOrDefault(p => (p.ProductInfo.ColumnValue3.Contains("⌀" + RebarV_3a_Diameter_Left) && Sleeve_Type == "半灌浆")
                                                                                 || (p.ProductInfo.ColumnValue2.Contains("⌀" + RebarV_3a_Diameter_Left) && Sleeve_Type == "全灌浆"));
            SetValue(Body_Sleeve_Type_UpProperty, Body_SleeveProduct_Up == null ? "" : Body_SleeveProduct_Up.Name, false, false);
            OnPropertyChanged("Body_Sleeve_Type_Up");
            LinkSet_SleeveProduct_Up_Body();
        }
        #endregion

        /// <summary>
        /// 联动设置左侧预留孔洞一下套筒属性
        /// </summary>
        public void LinkSet_SleeveProduct_Left()
        {
            // Returns without writing when no product is selected, so a blanked name leaves the
            // previous dimensions in place.
            if (Left_SleeveProduct == null) { return; }
            // Field mapping: Diameter_Up goes to D1, Diameter_Down to D2, Diameter_OutSide to the
            // outside diameter, Height to the height, Height_Up to depth L2, and Position_In and
            // Position_Out to positions a and b. Every write uses both flags false.
            SetValue(Sleeve_Rebar_Diameter_D1_LeftProperty, Left_SleeveProduct.Diameter_Up, false, false);
            SetValue(Sleeve_Rebar_Diameter_D2_LeftProperty, Left_SleeveProduct.Diameter_Down, false, false);
            SetValue(Sleeve_OutSideDiameter_LeftProperty, Left_SleeveProduct.Diameter_OutSide, false, false);
            SetValue(Sleeve_Height_LeftProperty, Left_SleeveProduct.Height, false, false);
            SetValue(Sleeve_Depth_L2_LeftProperty, Left_SleeveProduct.Height_Up, false, false);
            SetValue(Sleeve_InputPosition_a_LeftProperty, Left_SleeveProduct.Position_In, false, false);
            SetValue(Sleeve_InputPosition_b_LeftProperty, Left_SleeveProduct.Position_Out, false, false);
        }
        /// <summary>
        /// 联动设置右侧预留孔洞一下套筒属性
        /// </summary>
        public void LinkSet_SleeveProduct_Right()
        {
            if (Right_SleeveProduct == null) { return; }
            SetValue(Sleeve_Rebar_Diameter_D1_RightProperty, Right_SleeveProduct.Diameter_Up, false, false);
            SetValue(Sleeve_Rebar_Diameter_D2_RightProperty, Right_SleeveProduct.Diameter_Down, false, false);
            SetValue(Sleeve_OutSideDiameter_RightProperty, Right_SleeveProduct.Diameter_OutSide, false, false);
            SetValue(Sleeve_Height_RightProperty, Right_SleeveProduct.Height, false, false);
            SetValue(Sleeve_Depth_L2_RightProperty, Right_SleeveProduct.Height_Up, false, false);
            SetValue(Sleeve_InputPosition_a_RightProperty, Right_SleeveProduct.Position_In, false, false);
            SetValue(Sleeve_InputPosition_b_RightProperty, Right_SleeveProduct.Position_Out, false, false);
        }
        /// <summary>
        /// 联动设置中间预留孔洞一下套筒属性
        /// </summary>
        public void LinkSet_SleeveProduct_Body()
        {
            if (Body_SleeveProduct == null) { return; }
            // One middle product feeds two parameter sets. The left set, whose names carry the
            // suffix 1, is written first.
            SetValue(Sleeve_Rebar_Diameter_D11_LeftProperty, Body_SleeveProduct.Diameter_Up, false, false);
            SetValue(Sleeve_Rebar_Diameter_D21_LeftProperty, Body_SleeveProduct.Diameter_Down, false, false);
            SetValue(Sleeve_OutSideDiameter_Left1Property, Body_SleeveProduct.Diameter_OutSide, false, false);
            SetValue(Sleeve_Height_Left1Property, Body_SleeveProduct.Height, false, false);
            SetValue(Sleeve_Depth_L21_LeftProperty, Body_SleeveProduct.Height_Up, false, false);
            SetValue(Sleeve_InputPosition_a1_LeftProperty, Body_SleeveProduct.Position_In, false, false);
            SetValue(Sleeve_InputPosition_b1_LeftProperty, Body_SleeveProduct.Position_Out, false, false);

            // The right middle set gets the same values as the left set, so after this call both
            // middle sleeves hold identical dimensions.
            SetValue(Sleeve_Rebar_Diameter_D11_RightProperty, Body_SleeveProduct.Diameter_Up, false, false);
            SetValue(Sleeve_Rebar_Diameter_D21_RightProperty, Body_SleeveProduct.Diameter_Down, false, false);
            SetValue(Sleeve_OutSideDiameter_Right1Property, Body_SleeveProduct.Diameter_OutSide, false, false);
            SetValue(Sleeve_Height_Right1Property, Body_SleeveProduct.Height, false, false);
            SetValue(Sleeve_Depth_L21_RightProperty, Body_SleeveProduct.Height_Up, false, false);
            SetValue(Sleeve_InputPosition_a1_RightProperty, Body_SleeveProduct.Position_In, false, false);
            SetValue(Sleeve_InputPosition_b1_RightProperty, Body_SleeveProduct.Position_Out, false, false);
        }
        /// <summary>
        /// 联动设置左侧预留孔洞上套筒属性
        /// </summary>
        public void LinkSet_SleeveProduct_Up_Left()
        {
            if (Left_SleeveProduct_Up == null) { return; }
            // Bottom and top lengths of the left vertical bars both get Height_Wall -
            // Sleeve_Height_Left + Sleeve_Depth_L2_Left + the upper product's Height_Down. For
            // example, 2800 - 200 + 100 + 90 = 2790. The lower sleeve values come from the current
            // properties, so they must already be linked.
            SetValue(RebarV_2ZaL_LengthBottom_LeftProperty, Height_Wall - Sleeve_Height_Left + Sleeve_Depth_L2_Left + Left_SleeveProduct_Up.Height_Down, false, false);
            SetValue(RebarV_2ZaL_LengthTop_LeftProperty, Height_Wall - Sleeve_Height_Left + Sleeve_Depth_L2_Left + Left_SleeveProduct_Up.Height_Down, false, false);
        }
        /// <summary>
        /// 联动设置右侧预留孔洞上套筒属性
        /// </summary>
        public void LinkSet_SleeveProduct_Up_Right()
        {
            if (Right_SleeveProduct_Up == null) { return; }
            // Same formula as the left side, using the right lower sleeve height and depth.
            SetValue(RebarV_2ZaL_LengthBottom_RightProperty, Height_Wall - Sleeve_Height_Right + Sleeve_Depth_L2_Right + Right_SleeveProduct_Up.Height_Down, false, false);
            SetValue(RebarV_2ZaL_LengthTop_RightProperty, Height_Wall - Sleeve_Height_Right + Sleeve_Depth_L2_Right + Right_SleeveProduct_Up.Height_Down, false, false);
        }
        /// <summary>
        /// 联动设置中间预留孔洞上套筒属性
        /// </summary>
        public void LinkSet_SleeveProduct_Up_Body()
        {
            if (Body_SleeveProduct_Up == null) { return; }
            // Left and right middle lengths each use their own height and depth parameters but
            // share the upper product's Height_Down. Because LinkSet_SleeveProduct_Body writes
            // those parameters equal, the lengths differ only if the parameters were set apart
            // elsewhere.
            SetValue(RebarV_3a_LengthBottom_LeftProperty, Height_Wall - Sleeve_Height_Left1 + Sleeve_Depth_L21_Left + Body_SleeveProduct_Up.Height_Down, false, false);
            SetValue(RebarV_3a_LengthTop_LeftProperty, Height_Wall - Sleeve_Height_Left1 + Sleeve_Depth_L21_Left + Body_SleeveProduct_Up.Height_Down, false, false);
            SetValue(RebarV_3a_LengthBottom_RightProperty, Height_Wall - Sleeve_Height_Right1 + Sleeve_Depth_L21_Right + Body_SleeveProduct_Up.Height_Down, false, false);
            SetValue(RebarV_3a_LengthTop_RightProperty, Height_Wall - Sleeve_Height_Right1 + Sleeve_Depth_L21_Right + Body_SleeveProduct_Up.Height_Down, false, false);
        }
    }
}

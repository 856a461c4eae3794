/*
 * Selects and applies grout-sleeve products for a wall-with-door entity. Six lists (left, right
 * and body, each with a lower and an upper slot) are rebuilt from
 * FamilyEnt.WallViewModel.SleeveProductEnts on every read, filtered by the matching rebar diameter
 * and by Sleeve_Type. InitSleeveProductEnt, AdjustSleeve and the Reset methods match the stored
 * type names back to catalogue products. The LinkSet methods then copy a chosen product's
 * dimensions into the sleeve properties and derive the upper reserved rebar heights from those
 * values. Lower slots must be linked before upper ones, because the upper heights read the lower
 * sleeve height and depth.
 */
using Autodesk.Revit.DB;
using BeePC_BaseModel.WPF_Control.ViewModel;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using System;
using System.CodeDom;
using System.Collections.ObjectModel;
using System.Linq;

namespace BeePC_Model.ParamModel
{
    public partial class WallFamilySymbolEnt_Door : WallFamilySymbolEnt, IBeePCHost_Wall_Door
    {
        /// <summary>
        /// 洞下 灌浆套筒型号
        /// 墙上可用
        /// </summary>
        public string Body_Sleeve_Type
        {
            get { return (string)GetValue(Body_Sleeve_TypeProperty); }
            // A null or empty value is ignored rather than stored, so clearing this name has to go
            // through SetValue directly, as InitSleeveProductEnt and AdjustSleeve do.
            set { if (!string.IsNullOrEmpty(value)) { SetValue(Body_Sleeve_TypeProperty, value); } }
        }

        /// <summary>
        /// 洞上 灌浆套筒型号
        /// 墙上可用
        /// </summary>
        public string Body_Sleeve_Type_Up
        {
            get { return (string)GetValue(Body_Sleeve_Type_UpProperty); }
            // Same guard as Body_Sleeve_Type: an empty value never reaches the store through this
            // setter.
            set { if (!string.IsNullOrEmpty(value)) { SetValue(Body_Sleeve_Type_UpProperty, value); } }
        }

        /// <summary>
        /// 灌浆套筒类型 （全灌浆-半灌浆）
        /// </summary>
        public string Sleeve_Type
        {
            get { return (string)GetValue(Sleeve_TypeProperty); }
            // There is no guard here. A null value empties the left, right and body lower lists,
            // and any value other than the two literal type words tested in the _Up filters
            // empties the upper lists.
            set { SetValue(Sleeve_TypeProperty, value); }
        }



        ///<summary>
        /// 灌浆套筒 品牌型号 集合
        /// 左侧
        /// </summary>
        public ObservableCollection<SleeveProductEnt> SleeveProductEnts_Left
        {
            // Every read clears and refills the same collection instance from the whole catalogue,
            // so a binding that holds it sees the new contents once OnPropertyChanged is raised
            // for this name.
            get
            {
                sleeveProductEnts_Left.Clear();
                foreach (var item in FamilyEnt.WallViewModel.SleeveProductEnts.Where(p =>
                {
                    // A product is kept when its SelProductInfo.ColumnValue2 contains the diameter
                    // mark and its name contains Sleeve_Type. For example, RebarV_2ZaL_Diameter 16
                    // gives the substring "⌀16". The null check comes before p.Name.Contains, so a
                    // null Sleeve_Type yields an empty list instead of an exception from Contains.
                    return p.SelProductInfo.ColumnValue2.Contains("⌀" + RebarV_2ZaL_Diameter) && Sleeve_Type != null && p.Name.Contains(Sleeve_Type);
                }))
                {
                    sleeveProductEnts_Left.Add(item);
                }
                return sleeveProductEnts_Left;
            }
        }
        ///<summary>
        /// 灌浆套筒 品牌型号 集合
        /// 左侧 VE预留钢筋
        /// </summary>
        public ObservableCollection<SleeveProductEnt> SleeveProductEnts_Left_Up
        {
            get
            {
                sleeveProductEnts_Left_Up.Clear();
                // Rebuilt on every read from the full catalogue, like the lower list, but with a
                // test that depends on the sleeve type.
                foreach (var item in FamilyEnt.WallViewModel.SleeveProductEnts.Where(p =>
                {
                    // For 半灌浆 the diameter mark is looked for in ProductInfo.ColumnValue3, and for
                    // 全灌浆 in ProductInfo.ColumnValue2; the product name must contain the same
                    // word. This list reads ProductInfo, while the lower list reads
                    // SelProductInfo.
                    return p.ProductInfo.ColumnValue3.Contains("⌀" + RebarV_2ZaL_Diameter) && p.Name.Contains("半灌浆") && Sleeve_Type == "半灌浆" ||
                    p.ProductInfo.ColumnValue2.Contains("⌀" + RebarV_2ZaL_Diameter) && p.Name.Contains("全灌浆") && Sleeve_Type == "全灌浆";
                }))
                {
                    sleeveProductEnts_Left_Up.Add(item);
                }
                return sleeveProductEnts_Left_Up;
            }
        }

        ///<summary>
        /// 灌浆套筒 品牌型号 集合
        /// 右侧
        /// </summary>
        public ObservableCollection<SleeveProductEnt> SleeveProductEnts_Right
        {
            get
            {
                sleeveProductEnts_Right.Clear();
                foreach (var item in FamilyEnt.WallViewModel.SleeveProductEnts.Where(p =>
                {
                    // Same test as the left list, keyed on RebarV_R2ZaL_Diameter.
                    return p.SelProductInfo.ColumnValue2.Contains("⌀" + RebarV_R2ZaL_Diameter) && Sleeve_Type != null && p.Name.Contains(Sleeve_Type);
                }))
                {
                    sleeveProductEnts_Right.Add(item);
                }
                return sleeveProductEnts_Right;
            }
        }

        ///<summary>
        /// 灌浆套筒 品牌型号 集合
        /// 右侧 VE预留钢筋
        /// </summary>
        public ObservableCollection<SleeveProductEnt> SleeveProductEnts_Right_Up
        {
            get
            {
                sleeveProductEnts_Right_Up.Clear();
                // Same rebuild pattern as the left _Up list; only the diameter source differs.
                foreach (var item in FamilyEnt.WallViewModel.SleeveProductEnts.Where(p =>
                {
                    // Same two-way test as the left _Up list, keyed on RebarV_R2ZaL_Diameter.
                    return p.ProductInfo.ColumnValue3.Contains("⌀" + RebarV_R2ZaL_Diameter) && p.Name.Contains("半灌浆") && Sleeve_Type == "半灌浆" ||
                    p.ProductInfo.ColumnValue2.Contains("⌀" + RebarV_R2ZaL_Diameter) && p.Name.Contains("全灌浆") && Sleeve_Type == "全灌浆";
                }))
                {
                    sleeveProductEnts_Right_Up.Add(item);
                }
                return sleeveProductEnts_Right_Up;
            }
        }

        ///<summary>
        /// 衣杆 灌浆套筒 品牌型号 集合
        /// </summary>
        public ObservableCollection<SleeveProductEnt> SleeveProductEnts_Body
        {
            get
            {
                sleeveProductEnts_Body.Clear();
                foreach (var item in FamilyEnt.WallViewModel.SleeveProductEnts.Where(p =>
                {
                    // The body list is keyed on RebarV_3a_Diameter. One product chosen from it
                    // feeds both Sleeve1 sides in LinkSet_SleeveProduct_Body.
                    return p.SelProductInfo.ColumnValue2.Contains("⌀" + RebarV_3a_Diameter) && Sleeve_Type != null && p.Name.Contains(Sleeve_Type);
                }))
                {
                    sleeveProductEnts_Body.Add(item);
                }
                return sleeveProductEnts_Body;
            }
        }
        ///<summary>
        /// 衣杆 灌浆套筒 品牌型号 集合
        /// VE预留钢筋
        /// </summary>
        public ObservableCollection<SleeveProductEnt> SleeveProductEnts_Body_Up
        {
            get
            {
                sleeveProductEnts_Body_Up.Clear();
                foreach (var item in FamilyEnt.WallViewModel.SleeveProductEnts.Where(p =>
                {
                    // Same two-way test as the other _Up lists, keyed on RebarV_3a_Diameter.
                    return p.ProductInfo.ColumnValue3.Contains("⌀" + RebarV_3a_Diameter) && p.Name.Contains("半灌浆") && Sleeve_Type == "半灌浆" ||
                    p.ProductInfo.ColumnValue2.Contains("⌀" + RebarV_3a_Diameter) && p.Name.Contains("全灌浆") && Sleeve_Type == "全灌浆";
                }))
                {
                    sleeveProductEnts_Body_Up.Add(item);
                }
                return sleeveProductEnts_Body_Up;
            }
        }

        /// <summary>
        /// 左侧 灌浆套筒选中
        /// </summary>
        public SleeveProductEnt Left_SleeveProduct { get; set; }
        /// <summary>
        /// 左侧顶部 灌浆套筒选中
        /// </summary>
        public SleeveProductEnt Left_SleeveProduct_Up { get; set; }
        /// <summary>
        /// 右侧 灌浆套筒选中
        /// </summary>
        public SleeveProductEnt Right_SleeveProduct { get; set; }
        /// <summary>
        /// 右侧顶部 灌浆套筒选中
        /// </summary>
        public SleeveProductEnt Right_SleeveProduct_Up { get; set; }
        /// <summary>
        /// 衣杆 灌浆套筒选中
        /// </summary>
        public SleeveProductEnt Body_SleeveProduct { get; set; }
        /// <summary>
        /// 衣杆顶部 灌浆套筒选中
        /// </summary>
        public SleeveProductEnt Body_SleeveProduct_Up { get; set; }

        /// <summary>
        /// 初始化灌浆套筒选中
        /// </summary>
        public void InitSleeveProductEnt()
        {
            // The list notifications come first so bound lists re-read their filters. The name
            // lookups then use exact equality against the whole catalogue, not against the
            // filtered lists.
            WantToModify(() =>
            {
                OnPropertyChanged("SleeveProductEnts_Left");
                OnPropertyChanged("SleeveProductEnts_Left_Up");
                OnPropertyChanged("SleeveProductEnts_Right");
                OnPropertyChanged("SleeveProductEnts_Right_Up");
                OnPropertyChanged("SleeveProductEnts_Body");
                OnPropertyChanged("SleeveProductEnts_Body_Up");
                // A stored name that no longer exists, or is empty, leaves the selected product
                // null here.
                Left_SleeveProduct = FamilyEnt.WallViewModel.SleeveProductEnts.FirstOrDefault(p => p.Name == Left_Sleeve_Type);
                Left_SleeveProduct_Up = FamilyEnt.WallViewModel.SleeveProductEnts.FirstOrDefault(p => p.Name == Left_Sleeve_Type_Up);
                Right_SleeveProduct = FamilyEnt.WallViewModel.SleeveProductEnts.FirstOrDefault(p => p.Name == Right_Sleeve_Type);
                Right_SleeveProduct_Up = FamilyEnt.WallViewModel.SleeveProductEnts.FirstOrDefault(p => p.Name == Right_Sleeve_Type_Up);
                Body_SleeveProduct = FamilyEnt.WallViewModel.SleeveProductEnts.FirstOrDefault(p => p.Name == Body_Sleeve_Type);
                Body_SleeveProduct_Up = FamilyEnt.WallViewModel.SleeveProductEnts.FirstOrDefault(p => p.Name == Body_Sleeve_Type_Up);

                // When a slot found no product, its stored name is cleared to an empty string;
                // inside this null check the conditional always yields the empty string. Slots
                // that matched keep their name unchanged.
                if (Left_SleeveProduct == null) { SetValue(Left_Sleeve_TypeProperty, Left_SleeveProduct == null ? "" : Left_SleeveProduct.Name, false, false); }
                if (Left_SleeveProduct_Up == null) { SetValue(Left_Sleeve_Type_UpProperty, Left_SleeveProduct_Up == null ? "" : Left_SleeveProduct_Up.Name, false, false); }
                if (Right_SleeveProduct == null) { SetValue(Right_Sleeve_TypeProperty, Right_SleeveProduct == null ? "" : Right_SleeveProduct.Name, false, false); }
                if (Right_SleeveProduct_Up == null) { SetValue(Right_Sleeve_Type_UpProperty, Right_SleeveProduct_Up == null ? "" : Right_SleeveProduct_Up.Name, false, false); }
                if (Body_SleeveProduct == null) { SetValue(Body_Sleeve_TypeProperty, Body_SleeveProduct == null ? "" : Body_SleeveProduct.Name, false, false); }
                if (Body_SleeveProduct_Up == null) { SetValue(Body_Sleeve_Type_UpProperty, Body_SleeveProduct_Up == null ? "" : Body_SleeveProduct_Up.Name, false, false); }

                // Names are notified after the clearing so views show the empty values. No LinkSet
                // method runs here, so the sleeve dimensions keep their earlier values.
                OnPropertyChanged("Left_Sleeve_Type");
                OnPropertyChanged("Left_Sleeve_Type_Up");
                OnPropertyChanged("Right_Sleeve_Type");
                OnPropertyChanged("Right_Sleeve_Type_Up");
                OnPropertyChanged("Body_Sleeve_Type");
                OnPropertyChanged("Body_Sleeve_Type_Up");
            });
        }

        /// <summary>
        /// Repairs each of the six selections after the catalogue or diameters change. Lower slots
        /// fall back by diameter and Sleeve_Type, and upper slots by the previous upper product's
        /// column value. Dimensions are then copied into the sleeve properties.
        /// </summary>
        public override void AdjustSleeve()
        {
            OnPropertyChanged("SleeveProductEnts_Left");
            OnPropertyChanged("SleeveProductEnts_Left_Up");
            OnPropertyChanged("SleeveProductEnts_Right");
            OnPropertyChanged("SleeveProductEnts_Right_Up");
            OnPropertyChanged("SleeveProductEnts_Body");
            OnPropertyChanged("SleeveProductEnts_Body_Up");
            // The exact name lookup runs first. The fallback below runs only when the stored name
            // is non-empty and no longer matches any product.
            SleeveProductEnt sleeveProductEnt1 = FamilyEnt.WallViewModel.SleeveProductEnts.FirstOrDefault(p => p.Name == Left_Sleeve_Type);
            if (sleeveProductEnt1 == null && !string.IsNullOrEmpty(Left_Sleeve_Type))
            {
                // The fallback takes the first product that passes the same diameter and
                // Sleeve_Type test as the left list filter.
                var byDiameter = FamilyEnt.WallViewModel.SleeveProductEnts.FirstOrDefault(p => p.SelProductInfo.ColumnValue2.Contains("⌀" + RebarV_2ZaL_Diameter) && Sleeve_Type != null && p.Name.Contains(Sleeve_Type));
                if (byDiameter != null)
                {
                    // The fallback name is written through the property rather than with SetValue.
                    // Left_SleeveProduct is not reassigned on this path.
                    Left_Sleeve_Type = byDiameter.Name;
                }
                else
                {
                    // With no fallback product the stored name is cleared to empty, and
                    // Left_SleeveProduct keeps its earlier value.
                    SetValue(Left_Sleeve_TypeProperty, "");
                }
            }
            else
            {
                // Reached when the name matched, or when it was empty; in the empty case this sets
                // the selection to null.
                Left_SleeveProduct = sleeveProductEnt1;
            }
            SleeveProductEnt sleeveProductEnt2 = FamilyEnt.WallViewModel.SleeveProductEnts.FirstOrDefault(p => p.Name == Left_Sleeve_Type_Up);
            // The upper fallback needs a previous upper product to compare against and is skipped
            // for MainWallNoBoard. In those cases the selection is replaced by the exact lookup
            // result, which may be null.
            if (sleeveProductEnt2 == null && Left_SleeveProduct_Up != null && WallTopType != WallTopTypeEnum.MainWallNoBoard)
            {
                // Picks the first product whose SelProductInfo.ColumnValue2 equals the previous
                // upper product's, so the same column value carries over when the stored name no
                // longer matches.
                var sameColumn = FamilyEnt.WallViewModel.SleeveProductEnts.FirstOrDefault(p => p.SelProductInfo.ColumnValue2 == Left_SleeveProduct_Up.SelProductInfo.ColumnValue2);
                if (sameColumn != null)
                {
                    // Assigned through the property; Left_SleeveProduct_Up itself is not
                    // reassigned on this path.
                    Left_Sleeve_Type_Up = sameColumn.Name;
                }
                else
                {
                    SetValue(Left_Sleeve_Type_UpProperty, "");
                }
            }
            else
            {
                Left_SleeveProduct_Up = sleeveProductEnt2;
            }
            SleeveProductEnt sleeveProductEnt3 = FamilyEnt.WallViewModel.SleeveProductEnts.FirstOrDefault(p => p.Name == Right_Sleeve_Type);
            // The right slot follows the same steps as the left one, using RebarV_R2ZaL_Diameter.
            if (sleeveProductEnt3 == null && !string.IsNullOrEmpty(Right_Sleeve_Type))
            {
                var byDiameter = FamilyEnt.WallViewModel.SleeveProductEnts.FirstOrDefault(p => p.SelProductInfo.ColumnValue2.Contains("⌀" + RebarV_R2ZaL_Diameter) && Sleeve_Type != null && p.Name.Contains(Sleeve_Type));
                if (byDiameter != null)
                {
                    Right_Sleeve_Type = byDiameter.Name;
                }
                else
                {
                    SetValue(Right_Sleeve_TypeProperty, "");
                }
            }
            else
            {
                Right_SleeveProduct = sleeveProductEnt3;
            }
            SleeveProductEnt sleeveProductEnt4 = FamilyEnt.WallViewModel.SleeveProductEnts.FirstOrDefault(p => p.Name == Right_Sleeve_Type_Up);
            // Same upper-slot rules as the left side, comparing against the previous
            // Right_SleeveProduct_Up.
            if (sleeveProductEnt4 == null && Right_SleeveProduct_Up != null && WallTopType != WallTopTypeEnum.MainWallNoBoard)
            {
                var sameColumn = FamilyEnt.WallViewModel.SleeveProductEnts.FirstOrDefault(p => p.SelProductInfo.ColumnValue2 == Right_SleeveProduct_Up.SelProductInfo.ColumnValue2);
                if (sameColumn != null)
                {
                    Right_Sleeve_Type_Up = sameColumn.Name;
                }
                else
                {
                    SetValue(Right_Sleeve_Type_UpProperty, "");
                }
            }
            else
            {
                Right_SleeveProduct_Up = sleeveProductEnt4;
            }
            SleeveProductEnt sleeveProductEnt5 = FamilyEnt.WallViewModel.SleeveProductEnts.FirstOrDefault(p => p.Name == Body_Sleeve_Type);
            // The body slot follows the same steps, using RebarV_3a_Diameter.
            if (sleeveProductEnt5 == null && !string.IsNullOrEmpty(Body_Sleeve_Type))
            {
                var byDiameter = FamilyEnt.WallViewModel.SleeveProductEnts.FirstOrDefault(p => p.SelProductInfo.ColumnValue2.Contains("⌀" + RebarV_3a_Diameter) && Sleeve_Type != null && p.Name.Contains(Sleeve_Type));
                if (byDiameter != null)
                {
                    Body_Sleeve_Type = byDiameter.Name;
                }
                else
                {
                    // SetValue is needed here because the Body_Sleeve_Type setter ignores an empty
                    // string.
                    SetValue(Body_Sleeve_TypeProperty, "");
                }
            }
            else
            {
                Body_SleeveProduct = sleeveProductEnt5;
            }
            SleeveProductEnt sleeveProductEnt6 = FamilyEnt.WallViewModel.SleeveProductEnts.FirstOrDefault(p => p.Name == Body_Sleeve_Type_Up);
            // Same upper-slot rules, comparing against the previous Body_SleeveProduct_Up.
            if (sleeveProductEnt6 == null && Body_SleeveProduct_Up != null && WallTopType != WallTopTypeEnum.MainWallNoBoard)
            {
                var sameColumn = FamilyEnt.WallViewModel.SleeveProductEnts.FirstOrDefault(p => p.SelProductInfo.ColumnValue2 == Body_SleeveProduct_Up.SelProductInfo.ColumnValue2);
                if (sameColumn != null)
                {
                    Body_Sleeve_Type_Up = sameColumn.Name;
                }
                else
                {
                    // As with the lower body name, the property setter would drop this empty
                    // value, so SetValue writes it directly.
                    SetValue(Body_Sleeve_Type_UpProperty, "");
                }
            }
            else
            {
                Body_SleeveProduct_Up = sleeveProductEnt6;
            }
            // The lower LinkSet calls run before the upper ones because the upper heights read the
            // sleeve height and depth that the lower calls write. Upper reserved rebar heights are
            // recomputed only for MainWallNoBoard.
            WantToModify(() =>
            {
                this.LinkSet_SleeveProduct_Left();
                this.LinkSet_SleeveProduct_Right();
                this.LinkSet_SleeveProduct_Body();
                if (WallTopType == WallTopTypeEnum.MainWallNoBoard)
                {
                    this.LinkSet_SleeveProduct_Up_Left();
                    this.LinkSet_SleeveProduct_Up_Right();
                    this.LinkSet_SleeveProduct_Up_Body();
                }
            });
            // Raised for all six names, including slots left unchanged, so bound views refresh
            // every field.
            OnPropertyChanged("Left_Sleeve_Type");
            OnPropertyChanged("Left_Sleeve_Type_Up");
            OnPropertyChanged("Right_Sleeve_Type");
            OnPropertyChanged("Right_Sleeve_Type_Up");
            OnPropertyChanged("Body_Sleeve_Type");
            OnPropertyChanged("Body_Sleeve_Type_Up");
        }

        /// <summary>
        /// 重置左侧灌浆套筒类型
        /// </summary>
        public void ResetSleeveProduct_Left()
        {
            // The predicate repeats the list's own diameter test, so this picks the first entry of
            // SleeveProductEnts_Left. When that list is empty the selection is null and the stored
            // name becomes empty.
            Left_SleeveProduct = SleeveProductEnts_Left.FirstOrDefault(p => p.SelProductInfo.ColumnValue2.Contains("⌀" + RebarV_2ZaL_Diameter));
            SetValue(Left_Sleeve_TypeProperty, Left_SleeveProduct == null ? "" : Left_SleeveProduct.Name, false, false);
            OnPropertyChanged("Left_Sleeve_Type");
            // The lower sleeve is linked before the upper one is chosen, so
            // LinkSet_SleeveProduct_Up_Left later computes heights from this product's height and
            // depth values.
            LinkSet_SleeveProduct_Left();
            // Every item in SleeveProductEnts_Left_Up already passes this test, because the list
            // also checks the name, so the result is its first entry or null.
            Left_SleeveProduct_Up = SleeveProductEnts_Left_Up.FirstOrDefault(p =>
            {
                return p.ProductInfo.ColumnValue3.Contains("⌀" + RebarV_2ZaL_Diameter) && Sleeve_Type == "半灌浆" ||
                p.ProductInfo.ColumnValue2.Contains("⌀" + RebarV_2ZaL_Diameter) && Sleeve_Type == "全灌浆";
            });
            SetValue(Left_Sleeve_Type_UpProperty, Left_SleeveProduct_Up == null ? "" : Left_SleeveProduct_Up.Name, false, false);
            OnPropertyChanged("Left_Sleeve_Type_Up");
            LinkSet_SleeveProduct_Up_Left();
        }
        /// <summary>
        /// 重置右侧灌浆套筒类型
        /// </summary>
        public void ResetSleeveProduct_Right()
        {
            // Same reset order as the left side, keyed on RebarV_R2ZaL_Diameter.
            Right_SleeveProduct = SleeveProductEnts_Right.FirstOrDefault(p => p.SelProductInfo.ColumnValue2.Contains("⌀" + RebarV_R2ZaL_Diameter));
            SetValue(Right_Sleeve_TypeProperty, Right_SleeveProduct == null ? "" : Right_SleeveProduct.Name, false, false);
            OnPropertyChanged("Right_Sleeve_Type");
            LinkSet_SleeveProduct_Right();
            Right_SleeveProduct_Up = SleeveProductEnts_Right_Up.FirstOrDefault(p =>
            {
                return p.ProductInfo.ColumnValue3.Contains("⌀" + RebarV_R2ZaL_Diameter) && Sleeve_Type == "半灌浆" ||
                p.ProductInfo.ColumnValue2.Contains("⌀" + RebarV_R2ZaL_Diameter) && Sleeve_Type == "全灌浆";
            });
            SetValue(Right_Sleeve_Type_UpProperty, Right_SleeveProduct_Up == null ? "" : Right_SleeveProduct_Up.Name, false, false);
            OnPropertyChanged("Right_Sleeve_Type_Up");
            LinkSet_SleeveProduct_Up_Right();
        }
        /// <summary>
        /// 重置衣杆灌浆套筒类型
        /// </summary>
        public void ResetSleeveProduct_Body()
        {
            // Same reset order, keyed on RebarV_3a_Diameter; the body product drives both Sleeve1
            // sides.
            Body_SleeveProduct = SleeveProductEnts_Body.FirstOrDefault(p => p.SelProductInfo.ColumnValue2.Contains("⌀" + RebarV_3a_Diameter));
            SetValue(Body_Sleeve_TypeProperty, Body_SleeveProduct == null ? "" : Body_SleeveProduct.Name, false, false);
            OnPropertyChanged("Body_Sleeve_Type");
            LinkSet_SleeveProduct_Body();
            Body_SleeveProduct_Up = SleeveProductEnts_Body_Up.FirstOrDefault(p =>
            {
                return p.ProductInfo.ColumnValue3.Contains("⌀" + RebarV_3a_Diameter) && Sleeve_Type == "半灌浆" ||
                p.ProductInfo.ColumnValue2.Contains("⌀" + RebarV_3a_Diameter) && Sleeve_Type == "全灌浆";
            });
            SetValue(Body_Sleeve_Type_UpProperty, Body_SleeveProduct_Up == null ? "" : Body_SleeveProduct_Up.Name, false, false);
            OnPropertyChanged("Body_Sleeve_Type_Up");
            LinkSet_SleeveProduct_Up_Body();
        }

        /// <summary>
        /// 联动-左侧灌浆套筒
        /// </summary>
        public void LinkSet_SleeveProduct_Left()
        {
            // A null selection leaves every sleeve property untouched. The product's Height_Up
            // becomes Left_Sleeve_Depth_L2, Position_In becomes the bottom input position and
            // Position_Out the top one.
            if (Left_SleeveProduct == null) { return; }
            SetValue(Left_Sleeve_Rebar_Diameter_UpProperty, Left_SleeveProduct.Diameter_Up, false, false);
            SetValue(Left_Sleeve_Rebar_Diameter_DownProperty, Left_SleeveProduct.Diameter_Down, false, false);
            SetValue(Left_Sleeve_OutSideDiameterProperty, Left_SleeveProduct.Diameter_OutSide, false, false);
            SetValue(Left_Sleeve_HeightProperty, Left_SleeveProduct.Height, false, false);
            SetValue(Left_Sleeve_Depth_L2Property, Left_SleeveProduct.Height_Up, false, false);
            SetValue(Left_Sleeve_InputPosition_BottomProperty, Left_SleeveProduct.Position_In, false, false);
            SetValue(Left_Sleeve_InputPosition_TopProperty, Left_SleeveProduct.Position_Out, false, false);
        }
        /// <summary>
        /// 联动-右侧灌浆套筒
        /// </summary>
        public void LinkSet_SleeveProduct_Right()
        {
            // Same mapping as the left side, written to the Right_Sleeve properties.
            if (Right_SleeveProduct == null) { return; }
            SetValue(Right_Sleeve_Rebar_Diameter_UpProperty, Right_SleeveProduct.Diameter_Up, false, false);
            SetValue(Right_Sleeve_Rebar_Diameter_DownProperty, Right_SleeveProduct.Diameter_Down, false, false);
            SetValue(Right_Sleeve_OutSideDiameterProperty, Right_SleeveProduct.Diameter_OutSide, false, false);
            SetValue(Right_Sleeve_HeightProperty, Right_SleeveProduct.Height, false, false);
            SetValue(Right_Sleeve_Depth_L2Property, Right_SleeveProduct.Height_Up, false, false);
            SetValue(Right_Sleeve_InputPosition_BottomProperty, Right_SleeveProduct.Position_In, false, false);
            SetValue(Right_Sleeve_InputPosition_TopProperty, Right_SleeveProduct.Position_Out, false, false);
        }
        /// <summary>
        /// 联动-衣杆灌浆套筒
        /// </summary>
        public void LinkSet_SleeveProduct_Body()
        {
            // One body product writes identical values to both the Left_Sleeve1 and the
            // Right_Sleeve1 property sets.
            if (Body_SleeveProduct == null) { return; }
            SetValue(Left_Sleeve1_Rebar_Diameter_UpProperty, Body_SleeveProduct.Diameter_Up, false, false);
            SetValue(Left_Sleeve1_Rebar_Diameter_DownProperty, Body_SleeveProduct.Diameter_Down, false, false);
            SetValue(Left_Sleeve1_OutSideDiameterProperty, Body_SleeveProduct.Diameter_OutSide, false, false);
            SetValue(Left_Sleeve1_HeightProperty, Body_SleeveProduct.Height, false, false);
            SetValue(Left_Sleeve1_Depth_L2Property, Body_SleeveProduct.Height_Up, false, false);
            SetValue(Left_Sleeve1_InputPosition_BottomProperty, Body_SleeveProduct.Position_In, false, false);
            SetValue(Left_Sleeve1_InputPosition_TopProperty, Body_SleeveProduct.Position_Out, false, false);
            SetValue(Right_Sleeve1_Rebar_Diameter_UpProperty, Body_SleeveProduct.Diameter_Up, false, false);
            SetValue(Right_Sleeve1_Rebar_Diameter_DownProperty, Body_SleeveProduct.Diameter_Down, false, false);
            SetValue(Right_Sleeve1_OutSideDiameterProperty, Body_SleeveProduct.Diameter_OutSide, false, false);
            SetValue(Right_Sleeve1_HeightProperty, Body_SleeveProduct.Height, false, false);
            SetValue(Right_Sleeve1_Depth_L2Property, Body_SleeveProduct.Height_Up, false, false);
            SetValue(Right_Sleeve1_InputPosition_BottomProperty, Body_SleeveProduct.Position_In, false, false);
            SetValue(Right_Sleeve1_InputPosition_TopProperty, Body_SleeveProduct.Position_Out, false, false);
        }

        /// <summary>
        /// 联动-左侧灌浆套筒 上部 预留钢筋
        /// </summary>
        public void LinkSet_SleeveProduct_Up_Left()
        {
            // Bottom and top heights get the same value: wall height minus lower sleeve height,
            // plus lower sleeve depth, plus the upper product's Height_Down. For example,
            // Height_All 2800, Left_Sleeve_Height 200, Left_Sleeve_Depth_L2 100 and Height_Down 90
            // give 2800 - 200 + 100 + 90 = 2790.
            if (Left_SleeveProduct_Up == null) { return; }
            SetValue(RebarV_2ZaL_Bottom_HeightProperty, Height_All - Left_Sleeve_Height + Left_Sleeve_Depth_L2 + Left_SleeveProduct_Up.Height_Down, false, false);
            SetValue(RebarV_2ZaL_Top_HeightProperty, Height_All - Left_Sleeve_Height + Left_Sleeve_Depth_L2 + Left_SleeveProduct_Up.Height_Down, false, false);
        }
        /// <summary>
        /// 联动-右侧灌浆套筒  上部 预留钢筋
        /// </summary>
        public void LinkSet_SleeveProduct_Up_Right()
        {
            // Same formula as the left side, using the right sleeve height and depth.
            if (Right_SleeveProduct_Up == null) { return; }
            SetValue(RebarV_R2ZaL_Bottom_HeightProperty, Height_All - Right_Sleeve_Height + Right_Sleeve_Depth_L2 + Right_SleeveProduct_Up.Height_Down, false, false);
            SetValue(RebarV_R2ZaL_Top_HeightProperty, Height_All - Right_Sleeve_Height + Right_Sleeve_Depth_L2 + Right_SleeveProduct_Up.Height_Down, false, false);
        }
        /// <summary>
        /// 联动-衣杆灌浆套筒 上部 预留钢筋
        /// </summary>
        public void LinkSet_SleeveProduct_Up_Body()
        {
            // The L and R rebar heights use the Left_Sleeve1 and Right_Sleeve1 values separately.
            // They differ only when those sleeve values differ, since LinkSet_SleeveProduct_Body
            // writes both sides from one product.
            if (Body_SleeveProduct_Up == null) { return; }
            SetValue(RebarV_3a_Bottom_HeightProperty, Height_All - Left_Sleeve1_Height + Left_Sleeve1_Depth_L2 + Body_SleeveProduct_Up.Height_Down, false, false);
            SetValue(RebarV_3a_Top_HeightProperty, Height_All - Left_Sleeve1_Height + Left_Sleeve1_Depth_L2 + Body_SleeveProduct_Up.Height_Down, false, false);
            SetValue(RebarV_R3a_Bottom_HeightProperty, Height_All - Right_Sleeve1_Height + Right_Sleeve1_Depth_L2 + Body_SleeveProduct_Up.Height_Down, false, false);
            SetValue(RebarV_R3a_Top_HeightProperty, Height_All - Right_Sleeve1_Height + Right_Sleeve1_Depth_L2 + Body_SleeveProduct_Up.Height_Down, false, false);
        }


        /// <summary>
        /// 左侧 竖筋到墙底距离
        /// </summary>
        public double RebarV_Distance_ToBottom_Left
        {
            // The getter casts the stored value, so anything written under this key must be a
            // double.
            get { return (double)GetValue(RebarV_Distance_ToBottom_LeftProperty); }
            set { SetValue(RebarV_Distance_ToBottom_LeftProperty, value); }
        }

        /// <summary>
        /// 左侧 竖筋到洞口边线距离
        /// </summary>
        public double RebarV_Distance_Left
        {
            get { return (double)GetValue(RebarV_Distance_LeftProperty); }
            set { SetValue(RebarV_Distance_LeftProperty, value); }
        }

        /// <summary>
        /// 左侧 箍筋直径
        /// </summary>
        public double Hooping_Diameter_Left
        {
            get { return (double)GetValue(Hooping_Diameter_LeftProperty); }
            set { SetValue(Hooping_Diameter_LeftProperty, value); }
        }
        /// <summary>
        /// 左侧 箍筋转弯半径
        /// </summary>
        public double HoopingH_TurnRadius_Left
        {
            // Not stored; recomputed from RebarV_2ZaL_Diameter and Hooping_Diameter_Left on each
            // read.
            get
            {
                // When the vertical rebar diameter is at least four times the hoop diameter, the
                // radius is half the rebar diameter plus half the hoop diameter; otherwise it is
                // 2.5 hoop diameters. For example, rebar 20 with hoop 4 gives 20 >= 16, so 10 + 2
                // = 12, while rebar 12 with hoop 4 gives 12 < 16, so 10.
                if (RebarV_2ZaL_Diameter >= 4 * Hooping_Diameter_Left)
                {
                    return RebarV_2ZaL_Diameter / 2.0 + 0.5 * Hooping_Diameter_Left;
                }
                else
                {
                    return 2.5 * Hooping_Diameter_Left;
                }
            }
        }

    }
}

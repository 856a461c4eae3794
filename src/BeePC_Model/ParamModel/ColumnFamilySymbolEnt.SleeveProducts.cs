/*
 * Exposes the column type's stored parameters (lacing bars, KeyPlot, Vent, Rough, AnchorHead,
 * sleeves and Hoist) as properties that read and write through GetValue and SetValue, and derives
 * two rebar offsets from them. InitHoses builds four corner and 44 side HoseEnt objects, and
 * Binding relays their changed and changing events to this object's OnParamChanged and
 * OnParamChanging. The sleeve lists filter FamilyEnt.ColumnViewModel.SleeveProductEnts by rebar
 * diameter and Sleeve_Type into reused collections. InitSleeveProductEnt and AdjustSleeve resolve
 * each stored sleeve name to a catalog product, blank or replace names the catalog no longer
 * holds, and then raise property-change notices so bound controls refresh.
 */
using BeePC_Model.ParamModel.Base;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Data;
using BeePC_Model.ParamModel.Interface;
using Autodesk.Revit.DB;

namespace BeePC_Model.ParamModel
{
    public partial class ColumnFamilySymbolEnt : BeePCFamilySymbolEnt_Sleeve_Hoist<ColumnFamilyEnt>,IBeePCHost_Column
    {
        #region 水平灌浆套筒相关

        /// <summary>
        /// Recomputed on every read and never stored. sin(π/4) ≈ 0.7071, so 1/sin − 1 ≈ 0.4142.
        /// With H_DistanceToEdge 50, H_Hooping_Rebar_TurnDiameter 40, Hooping_Diameter 10 and
        /// H_Rebar_Diameter_Up 20, the bracket is 16.57 + 5 + 10 = 31.57. Times 0.7071 that gives
        /// 22.32, so the result is 50 − 22.32 = 27.68. Nothing clamps a negative result.
        /// </summary>
        public double H_Hooping_Rebar_DistanceToRight => H_DistanceToEdge - (H_Hooping_Rebar_TurnDiameter * (1.0 / Math.Sin((Math.PI / 4)) - 1) + Hooping_Diameter / 2 + H_Rebar_Diameter_Up / 2) * Math.Sin((Math.PI / 4));
        #endregion 

        /// <summary>
        /// 箍筋与灌浆套筒的连接区配置
        /// </summary>

        #region 左侧扣筋

        public int H_Lacing_IsVisible
        {
            // Stored as an int rather than a bool, like the other IsVisible and IsNeed flags in
            // this class.
            get { return (int)GetValue(H_Lacing_IsVisibleProperty); }
            set { SetValue(H_Lacing_IsVisibleProperty, value); }
        }

        public double H_Lacing_Distance_ToLeft_Sleeve
        {
            get { return (double)GetValue(H_Lacing_Distance_ToLeft_SleeveProperty); }
            set { SetValue(H_Lacing_Distance_ToLeft_SleeveProperty, value); }
        }


        /// <summary>
        /// Has no storage of its own: it reads and writes Corner_Hooping_HookLength, so setting
        /// either property changes both.
        /// </summary>
        public double H_Lacing_HookLength
        {
            get => Corner_Hooping_HookLength;
            set => Corner_Hooping_HookLength = value;
        }

        /// <summary>
        /// Shifts the sleeve-based distance by the gap between the two turn diameters. For a sleeve
        /// distance of 100, a sleeve turn diameter of 60 and a rebar turn diameter of 40, it gives
        /// 100 + (60 − 40) = 120. A rebar turn diameter larger than the sleeve one makes the result
        /// smaller than the sleeve distance.
        /// </summary>
        public double H_Lacing_Distance_ToLeft_Rebar => H_Lacing_Distance_ToLeft_Sleeve + (H_Hooping_Sleeve_TurnDiameter - H_Hooping_Rebar_TurnDiameter);
       

        #endregion


        #region 钢筋配置

        /// <summary>
        /// The four corner hoses stay null until InitHoses assigns them.
        /// </summary>
        public HoseEnt Hose_TopLeft { get; set; }
        public HoseEnt Hose_TopRight { get; set; }
        public HoseEnt Hose_BottomLeft { get; set; }
        public HoseEnt Hose_BottomRight { get; set; }

        /// <summary>
        /// Builds a fresh list on each read, so adding to or removing from the result leaves the
        /// host unchanged. The order is top-left, top-right, bottom-left and bottom-right, then the
        /// b bottom, b top, h left and h right side lists. After one InitHoses call that is 4 + 4 ×
        /// 11 = 48 entries; before it, the first four entries are null.
        /// </summary>
        public List<HoseEnt> Hoses
        {
            get
            {
                var ents = new List<HoseEnt>()
                {
                 Hose_TopLeft,
                 Hose_TopRight,
                 Hose_BottomLeft,
                 Hose_BottomRight
                };
                ents.AddRange(Hoses_B_Bottom);
                ents.AddRange(Hoses_B_Top);
                ents.AddRange(Hoses_H_Left);
                ents.AddRange(Hoses_H_Right);
                return ents;
            }
           
        }

        /// <summary>
        /// Creates each hose with Fs and this object, sets its side flags and hooks its events
        /// through Binding. HoseEnt.Prefix and HoseEnt.Suffix are static and are reassigned before
        /// every constructor call. They are left at 'h边一侧右' and '11' after the method returns. The
        /// side lists are appended to without being cleared, so a second call adds 44 more side
        /// hoses and replaces the four corner objects.
        /// </summary>
        public void InitHoses()
        {
            HoseEnt.Prefix = "左上";
            HoseEnt.Suffix = "";
            Hose_TopLeft = new HoseEnt(Fs,this)
            {
                IsLeft = true,
                IsTop = true,
            };
            Binding(Hose_TopLeft);


            HoseEnt.Prefix = "右上";
            HoseEnt.Suffix = "";
            Hose_TopRight = new HoseEnt(Fs, this)
            {
                IsRight = true,
                IsTop = true,
            };
            Binding(Hose_TopRight);

            HoseEnt.Prefix = "左下";
            HoseEnt.Suffix = "";
            Hose_BottomLeft = new HoseEnt(Fs, this)
            {
                IsLeft = true,
                IsBottom = true,
            };
            Binding(Hose_BottomLeft);

            HoseEnt.Prefix = "右下";
            HoseEnt.Suffix = "";
            Hose_BottomRight = new HoseEnt(Fs, this)
            {
                IsRight = true,
                IsBottom = true,
            };
            Binding(Hose_BottomRight);

            // Eleven passes, each creating one hose for every side list. The four hoses of pass i
            // share Suffix i; for example, pass 3 gives all four the suffix '3' with their own
            // side prefix.
            for (int i = 1; i <= 11; i++)
            {
                HoseEnt.Suffix = i.ToString();

                HoseEnt.Prefix = "b边一侧下";
                Hoses_B_Bottom.Add(new HoseEnt(Fs, this)
                {
                    IsBottom = true,
                });
                // Last() is the hose just added, so each hose is bound before the next one is
                // created.
                Binding(Hoses_B_Bottom.Last());

                HoseEnt.Prefix = "b边一侧上";
                Hoses_B_Top.Add(new HoseEnt(Fs, this)
                {
                    IsTop = true,
                });
                Binding(Hoses_B_Top.Last());

                HoseEnt.Prefix = "h边一侧左";
                Hoses_H_Left.Add(new HoseEnt(Fs, this)
                {
                    IsLeft = true,
                });
                Binding(Hoses_H_Left.Last());

                HoseEnt.Prefix = "h边一侧右";
                Hoses_H_Right.Add(new HoseEnt(Fs, this)
                {
                    IsRight = true,
                });
                Binding(Hoses_H_Right.Last());
            }
        }


        /// <summary>
        /// Each call adds new handlers without removing any, so binding the same entity twice would
        /// relay each of its events twice.
        /// </summary>
        private void Binding(BaseElementParamEnt ent)
        {
            // Forwards the hose's source, parameter, value and refresh flag to this object's own
            // change handling, so a hose edit is handled like an edit on the column type.
            ent.ParamChanged += (e) =>
            {
                OnParamChanged(e.Source, e.RevitParamProperty, e.Value, e.IsToRefresh);
            };
            // The bool returned by OnParamChanging becomes the event's Cancel flag, so a true
            // result cancels the hose's pending change.
            ent.ParamChanging += ( e) =>
            {
                //调用reVit，在执行此属性时，弹出提示，用户确认执行，返回false
                e.Cancel = OnParamChanging(e.Source, e.RevitParamProperty, e.Value);
            };
        }
        #endregion

        #region 重捞钩配置

        // KeyPlot_Depth 参数相关联的属性
        public double KeyPlot_Depth
        {
            // Like every parameter property here, this has no backing field; the value lives under
            // its own property key, and the setter applies no validation.
            get => (double)GetValue(KeyPlot_DepthProperty);
            set => SetValue(KeyPlot_DepthProperty, value);
        }

        // KeyPlot_Distance 参数相关联的属性
        public double KeyPlot_Distance
        {
            get => (double)GetValue(KeyPlot_DistanceProperty);
            set => SetValue(KeyPlot_DistanceProperty, value);
        }

        // KeyPlot_Width 参数相关联的属性
        public double KeyPlot_Width
        {
            get => (double)GetValue(KeyPlot_WidthProperty);
            set => SetValue(KeyPlot_WidthProperty, value);
        }

        // KeyPlot_Height 参数相关联的属性
        public double KeyPlot_Height
        {
            get => (double)GetValue(KeyPlot_HeightProperty);
            set => SetValue(KeyPlot_HeightProperty, value);
        }

        // KeyPlot_IsNeed_Top 参数相关联的属性
        public int KeyPlot_IsNeed_Top
        {
            // int-backed flag. The _Top properties below each use their own parameter key,
            // separate from the plain KeyPlot ones above.
            get => (int)GetValue(KeyPlot_IsNeed_TopProperty);
            set => SetValue(KeyPlot_IsNeed_TopProperty, value);
        }

        // KeyPlot_Depth_Top 参数相关联的属性
        public double KeyPlot_Depth_Top
        {
            get => (double)GetValue(KeyPlot_Depth_TopProperty);
            set => SetValue(KeyPlot_Depth_TopProperty, value);
        }

        // KeyPlot_Distance_Top 参数相关联的属性
        public double KeyPlot_Distance_Top
        {
            get => (double)GetValue(KeyPlot_Distance_TopProperty);
            set => SetValue(KeyPlot_Distance_TopProperty, value);
        }

        // KeyPlot_Width_Top 参数相关联的属性
        public double KeyPlot_Width_Top
        {
            get => (double)GetValue(KeyPlot_Width_TopProperty);
            set => SetValue(KeyPlot_Width_TopProperty, value);
        }

        // KeyPlot_Height_Top 参数相关联的属性
        public double KeyPlot_Height_Top
        {
            get => (double)GetValue(KeyPlot_Height_TopProperty);
            set => SetValue(KeyPlot_Height_TopProperty, value);
        }
        #endregion

        #region 通气斜管
        // Vent_Direction 参数相关联的属性
        public int Vent_Direction
        {
            // int-backed; the setter passes any integer straight to SetValue.
            get => (int)GetValue(Vent_DirectionProperty);
            set => SetValue(Vent_DirectionProperty, value);
        }

        // Vent_Height 参数相关联的属性
        public double Vent_Height
        {
            get => (double)GetValue(Vent_HeightProperty);
            set => SetValue(Vent_HeightProperty, value);
        }

        // Vent_DistanceToLeft 参数相关联的属性
        public double Vent_DistanceToLeft
        {
            get => (double)GetValue(Vent_DistanceToLeftProperty);
            set => SetValue(Vent_DistanceToLeftProperty, value);
        }

        // Vent_TurnRadius 参数相关联的属性
        public double Vent_TurnRadius
        {
            get => (double)GetValue(Vent_TurnRadiusProperty);
            set => SetValue(Vent_TurnRadiusProperty, value);
        }

        // Vent_OutSideDiameter 参数相关联的属性
        public double Vent_OutSideDiameter
        {
            get => (double)GetValue(Vent_OutSideDiameterProperty);
            set => SetValue(Vent_OutSideDiameterProperty, value);
        }
        #endregion

        #region 拉毛设置

        public int Rough_IsVisible
        {
            // int-backed flag read and written straight through the parameter store, with no range
            // check.
            get { return (int)GetValue(Rough_IsVisibleProperty); }
            set { SetValue(Rough_IsVisibleProperty, value); }
        }


        #endregion

        #region 锚固板配置
        public int AnchorHead_IsVisible
        {
            get { return (int)GetValue(AnchorHead_IsVisibleProperty); }
            set { SetValue(AnchorHead_IsVisibleProperty, value); }
        }
        #endregion



        #region 套筒配置

        /// <summary>
        /// Clears and refills the same backing collection on every read instead of returning a new
        /// one. A bound control therefore keeps one instance and receives the Clear and Add change
        /// notices. A product is kept when its SelProductInfo.ColumnValue2 contains '⌀' followed by
        /// B_Rebar_Diameter_Up (a diameter of 20 gives '⌀20') and its Name contains Sleeve_Type. A
        /// null Sleeve_Type leaves the collection empty. The getter needs FamilyEnt.ColumnViewModel
        /// to be set.
        /// </summary>
        public ObservableCollection<SleeveProductEnt> SleeveProductEnts_B
        {
            get
            {
                sleeveProductEnts_B.Clear();
                foreach (var item in FamilyEnt.ColumnViewModel.SleeveProductEnts.Where(p => p.SelProductInfo.ColumnValue2.Contains("⌀" + B_Rebar_Diameter_Up) && Sleeve_Type != null && p.Name.Contains(Sleeve_Type)))
                {
                    sleeveProductEnts_B.Add(item);
                }
                return sleeveProductEnts_B;
            }
        }

      

        /// <summary>
        /// Unlike the lower list, this tests ProductInfo rather than SelProductInfo. For
        /// Sleeve_Type '半灌浆' it matches the diameter in ColumnValue3 of products whose name
        /// contains '半灌浆'. For '全灌浆' it matches ColumnValue2 of products whose name contains '全灌浆'.
        /// Any other Sleeve_Type, including null, yields an empty collection.
        /// </summary>
        public ObservableCollection<SleeveProductEnt> SleeveProductEnts_B_Up
        {
            get
            {
                sleeveProductEnts_B_Up.Clear();
              foreach (var item in FamilyEnt.ColumnViewModel.SleeveProductEnts.Where(p=>(p.ProductInfo.ColumnValue3.Contains("⌀" + B_Rebar_Diameter_Up) && p.Name.Contains("半灌浆")&&Sleeve_Type=="半灌浆")||(p.ProductInfo.ColumnValue2.Contains("⌀" + B_Rebar_Diameter_Up) && p.Name.Contains("全灌浆") && Sleeve_Type == "全灌浆")))
                {
                    sleeveProductEnts_B_Up.Add(item);
                }
                return sleeveProductEnts_B_Up;
            }
        }


        /// <summary>
        /// Same filter as SleeveProductEnts_B, keyed on H_Rebar_Diameter_Up.
        /// </summary>
        public ObservableCollection<SleeveProductEnt> SleeveProductEnts_H
        {
            get
            {
                sleeveProductEnts_H.Clear();
                foreach (var item in FamilyEnt.ColumnViewModel.SleeveProductEnts.Where(p => p.SelProductInfo.ColumnValue2.Contains("⌀" + H_Rebar_Diameter_Up) && Sleeve_Type != null && p.Name.Contains(Sleeve_Type)))
                {
                    sleeveProductEnts_H.Add(item);
                }
                return sleeveProductEnts_H;
            }
        }

       

        /// <summary>
        /// Same two-branch filter as SleeveProductEnts_B_Up, keyed on H_Rebar_Diameter_Up.
        /// </summary>
        public ObservableCollection<SleeveProductEnt> SleeveProductEnts_H_Up
        {
            get
            {
                sleeveProductEnts_H_Up.Clear();
              foreach (var item in FamilyEnt.ColumnViewModel.SleeveProductEnts.Where(p => (p.ProductInfo.ColumnValue3.Contains("⌀" + H_Rebar_Diameter_Up) && p.Name.Contains("半灌浆") && Sleeve_Type == "半灌浆") || (p.ProductInfo.ColumnValue2.Contains("⌀" + H_Rebar_Diameter_Up) && p.Name.Contains("全灌浆") && Sleeve_Type == "全灌浆")))
                {
                    sleeveProductEnts_H_Up.Add(item);
                }
                return sleeveProductEnts_H_Up;
            }
        }

        /// <summary>
        /// Same filter as SleeveProductEnts_B, keyed on Corner_Rebar_Diameter_Up.
        /// </summary>
        public ObservableCollection<SleeveProductEnt> SleeveProductEnts_Corner
        {
            get
            {
                sleeveProductEnts_Corner.Clear();
                foreach (var item in FamilyEnt.ColumnViewModel.SleeveProductEnts.Where(p => p.SelProductInfo.ColumnValue2.Contains("⌀" + Corner_Rebar_Diameter_Up) && Sleeve_Type != null && p.Name.Contains(Sleeve_Type)))
                {
                    sleeveProductEnts_Corner.Add(item);
                }
                return sleeveProductEnts_Corner;
            }
        }

       
        /// <summary>
        /// Same two-branch filter as SleeveProductEnts_B_Up, keyed on Corner_Rebar_Diameter_Up.
        /// </summary>
        public ObservableCollection<SleeveProductEnt> SleeveProductEnts_Corner_Up
        {
            get
            {
                sleeveProductEnts_Corner_Up.Clear();
                foreach (var item in FamilyEnt.ColumnViewModel.SleeveProductEnts.Where(p => (p.ProductInfo.ColumnValue3.Contains("⌀" + Corner_Rebar_Diameter_Up) && p.Name.Contains("半灌浆") && Sleeve_Type == "半灌浆") || (p.ProductInfo.ColumnValue2.Contains("⌀" + Corner_Rebar_Diameter_Up) && p.Name.Contains("全灌浆") && Sleeve_Type == "全灌浆")))
                {
                    sleeveProductEnts_Corner_Up.Add(item);
                }
                return sleeveProductEnts_Corner_Up;
            }
        }


        /// <summary>
        /// Resolved products for the six sleeve name parameters. InitSleeveProductEnt and
        /// AdjustSleeve fill them by exact Name match, and they are null when no catalog entry has
        /// that name.
        /// </summary>
        public SleeveProductEnt B_SleeveProduct { get; set; }
        public SleeveProductEnt B_SleeveProduct_Up { get; set; }
        public SleeveProductEnt H_SleeveProduct { get; set; }
        public SleeveProductEnt H_SleeveProduct_Up { get; set; }
        public SleeveProductEnt Corner_SleeveProduct { get; set; }
        public SleeveProductEnt Corner_SleeveProduct_Up { get; set; }


        // B_Sleeve_Type 参数相关联的属性
        public string B_Sleeve_Type
        {
            // Null or empty values are ignored, so this setter cannot clear the parameter. Code
            // that must blank it calls SetValue directly, as InitSleeveProductEnt and AdjustSleeve
            // do.
            get => (string)GetValue(B_Sleeve_TypeProperty);
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    SetValue(B_Sleeve_TypeProperty, value);
                }
            }
        }

        // B_Sleeve_Type_Up 参数相关联的属性
        public string B_Sleeve_Type_Up
        {
            // Same empty-value guard as B_Sleeve_Type; the four setters below follow the same
            // rule.
            get => (string)GetValue(B_Sleeve_Type_UpProperty);
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    SetValue(B_Sleeve_Type_UpProperty, value);
                }
            }
        }

        // H_Sleeve_Type 参数相关联的属性
        public string H_Sleeve_Type
        {
            get => (string)GetValue(H_Sleeve_TypeProperty);
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    SetValue(H_Sleeve_TypeProperty, value);
                }
            }
        }

        // H_Sleeve_Type_Up 参数相关联的属性
        public string H_Sleeve_Type_Up
        {
            get => (string)GetValue(H_Sleeve_Type_UpProperty);
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    SetValue(H_Sleeve_Type_UpProperty, value);
                }
            }
        }

        // Corner_Sleeve_Type 参数相关联的属性
        public string Corner_Sleeve_Type
        {
            get => (string)GetValue(Corner_Sleeve_TypeProperty);
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    SetValue(Corner_Sleeve_TypeProperty, value);
                }
            }
        }

        // Corner_Sleeve_Type_Up 参数相关联的属性
        public string Corner_Sleeve_Type_Up
        {
            get => (string)GetValue(Corner_Sleeve_Type_UpProperty);
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    SetValue(Corner_Sleeve_Type_UpProperty, value);
                }
            }
        }




        /// <summary>
        /// 初始化套筒
        /// </summary>
        public  void InitSleeveProductEnt()
        {
            //设置Enable时，ElementType还未构造完，此时套筒数据也为空，导致SleeveProduct也为null
            WantToModify(() =>
            {
                // Tells bindings to reread the six filtered lists, whose getters rebuild them from
                // the current catalog, before the stored names are looked up.
                OnPropertyChanged("SleeveProductEnts_B");
                OnPropertyChanged("SleeveProductEnts_B_Up");
                OnPropertyChanged("SleeveProductEnts_H");
                OnPropertyChanged("SleeveProductEnts_H_Up");
                OnPropertyChanged("SleeveProductEnts_Corner");
                OnPropertyChanged("SleeveProductEnts_Corner_Up");
                // Exact, case-sensitive name match. When several products share a name,
                // FirstOrDefault takes the first in catalog order; a null or unknown name gives
                // null.
                B_SleeveProduct = FamilyEnt.ColumnViewModel.SleeveProductEnts.FirstOrDefault(p => p.Name == B_Sleeve_Type);
                B_SleeveProduct_Up = FamilyEnt.ColumnViewModel.SleeveProductEnts.FirstOrDefault(p => p.Name == B_Sleeve_Type_Up);
                H_SleeveProduct = FamilyEnt.ColumnViewModel.SleeveProductEnts.FirstOrDefault(p => p.Name == H_Sleeve_Type);
                H_SleeveProduct_Up = FamilyEnt.ColumnViewModel.SleeveProductEnts.FirstOrDefault(p => p.Name == H_Sleeve_Type_Up);
                Corner_SleeveProduct = FamilyEnt.ColumnViewModel.SleeveProductEnts.FirstOrDefault(p => p.Name == Corner_Sleeve_Type);
                Corner_SleeveProduct_Up = FamilyEnt.ColumnViewModel.SleeveProductEnts.FirstOrDefault(p => p.Name == Corner_Sleeve_Type_Up);

                if (B_SleeveProduct == null)
                {
                    // A name with no catalog entry is blanked. Inside this branch the product is
                    // null, so the value written is the empty string. The four-argument SetValue
                    // is used because the B_Sleeve_Type setter would drop an empty value.
                    SetValue(B_Sleeve_TypeProperty, B_SleeveProduct == null ? "" : B_SleeveProduct.Name, false, false);
                }
                if (B_SleeveProduct_Up == null)
                {
                    SetValue(B_Sleeve_Type_UpProperty, B_SleeveProduct_Up == null ? "" : B_SleeveProduct_Up.Name, false, false);
                }
                if (H_SleeveProduct == null)
                {
                    SetValue(H_Sleeve_TypeProperty, H_SleeveProduct == null ? "" : H_SleeveProduct.Name, false, false);
                }
                if (H_SleeveProduct_Up == null)
                {
                    SetValue(H_Sleeve_Type_UpProperty, H_SleeveProduct_Up == null ? "" : H_SleeveProduct_Up.Name, false, false);
                }
                if (Corner_SleeveProduct== null)
                {
                    SetValue(Corner_Sleeve_TypeProperty, Corner_SleeveProduct == null ? "" : Corner_SleeveProduct.Name, false, false);
                }
                if (Corner_SleeveProduct_Up == null)
                {
                    SetValue(Corner_Sleeve_Type_UpProperty, Corner_SleeveProduct_Up == null ? "" : Corner_SleeveProduct_Up.Name, false, false);
                }

                // Raised only after all six lookups and writes, so bound controls read the final
                // names.
                OnPropertyChanged("B_Sleeve_Type");
                OnPropertyChanged("B_Sleeve_Type_Up");
                OnPropertyChanged("H_Sleeve_Type");
                OnPropertyChanged("H_Sleeve_Type_Up");
                OnPropertyChanged("Corner_Sleeve_Type");
                OnPropertyChanged("Corner_Sleeve_Type_Up");
            });
        }

        /// <summary>
        /// 如果排布方式改变，只关联绑定了UI的套筒型号，用户更改UI界面的套筒型号后
        /// </summary>
        public override void AdjustSleeve()
        {
            // The six filtered lists are refreshed first, then each stored name is checked against
            // the new catalog before any linking happens.
            OnPropertyChanged("SleeveProductEnts_B");
            OnPropertyChanged("SleeveProductEnts_B_Up");
            OnPropertyChanged("SleeveProductEnts_H");
            OnPropertyChanged("SleeveProductEnts_H_Up");
            OnPropertyChanged("SleeveProductEnts_Corner");
            OnPropertyChanged("SleeveProductEnts_Corner_Up");

         
            //只调整B边，B边已经配置了套筒，且该套筒存在于新的套筒数据中，则B_SleeveProduct不变
            var product = FamilyEnt.ColumnViewModel.SleeveProductEnts.FirstOrDefault(p => p.Name == B_Sleeve_Type);
            // A non-empty name missing from the catalog is replaced with the first product whose
            // SelProductInfo.ColumnValue2 equals '⌀' + B_Rebar_Diameter_Up exactly, which is
            // stricter than the Contains test used by SleeveProductEnts_B. When the name is found,
            // or is empty, the else branch stores the lookup result, so an empty name leaves
            // B_SleeveProduct null.
            if (product == null && !string.IsNullOrEmpty(B_Sleeve_Type))
            {
                //新的套筒中已经没有了原套筒的型号，则套筒改变为于钢筋对应的套筒
                var first = FamilyEnt.ColumnViewModel.SleeveProductEnts.FirstOrDefault(p => p.SelProductInfo.ColumnValue2 == "⌀" + B_Rebar_Diameter_Up);
                if (first != null)//存在则取第一个，避免为空
                {
                    B_Sleeve_Type = first.Name;
                }
                else
                {
                    // Written directly because the B_Sleeve_Type setter drops empty strings.
                    SetValue(B_Sleeve_TypeProperty, "");
                }
            }
            else
            {
                B_SleeveProduct = product;//更改套筒类型
            }

            product = FamilyEnt.ColumnViewModel.SleeveProductEnts.FirstOrDefault(p => p.Name == B_Sleeve_Type_Up);
            // The upper sleeve follows a different rule. It is replaced only when a product was
            // resolved before and IsTopColumn is 0, and the fallback matches that previous
            // product's ColumnValue2 rather than the rebar diameter. When IsTopColumn is not 0,
            // the else branch runs and B_SleeveProduct_Up becomes whatever the name lookup gave,
            // possibly null.
            if (product == null && B_SleeveProduct_Up != null&&IsTopColumn==0)
            {//B边如果为空，且页面实际绑定的有套筒，则修改为默认的匹配的套筒型号
                //新的套筒中已经没有了原套筒的型号，则套筒改变为于钢筋对应的套筒
                var first = FamilyEnt.ColumnViewModel.SleeveProductEnts.FirstOrDefault(p => p.SelProductInfo.ColumnValue2 == B_SleeveProduct_Up.SelProductInfo.ColumnValue2);
                if (first != null)//存在则取第一个，避免为空
                {
                    B_Sleeve_Type_Up = first.Name;
                }
                else
                {
                    SetValue(B_Sleeve_Type_UpProperty, "");
                }
            }
            else
            {
                B_SleeveProduct_Up = product;//更改套筒类型
            }

            // Same rule as the B side, using H_Rebar_Diameter_Up for the fallback match.
            product= FamilyEnt.ColumnViewModel.SleeveProductEnts.FirstOrDefault(p => p.Name == H_Sleeve_Type);
            if (product == null && !string.IsNullOrEmpty(H_Sleeve_Type))
            {
                //新的套筒中已经没有了原套筒的型号，则套筒改变为于钢筋对应的套筒
                var first = FamilyEnt.ColumnViewModel.SleeveProductEnts.FirstOrDefault(p => p.SelProductInfo.ColumnValue2 == "⌀" + H_Rebar_Diameter_Up);
                if (first != null)//存在则取第一个，避免为空
                {
                    H_Sleeve_Type = first.Name;
                }
                else
                {
                    SetValue(H_Sleeve_TypeProperty, "");
                }
            }
            else
            {
                H_SleeveProduct = product;//更改套筒类型
            }           


          // Same upper-sleeve rule as B_Sleeve_Type_Up, falling back to the ColumnValue2 of the
          // previously resolved H_SleeveProduct_Up.
          product= FamilyEnt.ColumnViewModel.SleeveProductEnts.FirstOrDefault(p => p.Name == H_Sleeve_Type_Up);
            //h边如果为空，且页面实际绑定的有套筒，则修改为默认的匹配的套筒型号
            if (product == null &&H_SleeveProduct_Up!=null &&IsTopColumn == 0)
            {
                //新的套筒中已经没有了原套筒的型号，则套筒改变为于钢筋对应的套筒
                var first = FamilyEnt.ColumnViewModel.SleeveProductEnts.FirstOrDefault(p => p.SelProductInfo.ColumnValue2 == H_SleeveProduct_Up.SelProductInfo.ColumnValue2);
                if (first != null)//存在则取第一个，避免为空
                {
                    H_Sleeve_Type_Up = first.Name;
                }
                else
                {
                    SetValue(H_Sleeve_Type_UpProperty, "");
                }
            }
            else
            {
                H_SleeveProduct_Up = product;//更改套筒类型
            }
            // Same rule as the B side, using Corner_Rebar_Diameter_Up for the fallback match.
            product= FamilyEnt.ColumnViewModel.SleeveProductEnts.FirstOrDefault(p => p.Name == Corner_Sleeve_Type);
            if (product == null && !string.IsNullOrEmpty(Corner_Sleeve_Type))
            {
                //新的套筒中已经没有了原套筒的型号，则套筒改变为于钢筋对应的套筒
                var first = FamilyEnt.ColumnViewModel.SleeveProductEnts.FirstOrDefault(p => p.SelProductInfo.ColumnValue2 == "⌀" + Corner_Rebar_Diameter_Up);
                if (first != null)//存在则取第一个，避免为空
                {
                    Corner_Sleeve_Type = first.Name;
                }
                else
                {
                    SetValue(Corner_Sleeve_TypeProperty, "");
                }
            }
            else
            {
                Corner_SleeveProduct = product;//更改套筒类型
            }


            // Same upper-sleeve rule, falling back to the ColumnValue2 of the previously resolved
            // Corner_SleeveProduct_Up.
            product = FamilyEnt.ColumnViewModel.SleeveProductEnts.FirstOrDefault(p => p.Name == Corner_Sleeve_Type_Up);
            //角部如果为空，且页面实际绑定的有套筒，则修改为默认的匹配的套筒型号
            if (product == null && Corner_SleeveProduct_Up != null && IsTopColumn == 0)
            {
                //新的套筒中已经没有了原套筒的型号，则套筒改变为于钢筋对应的套筒
                var first = FamilyEnt.ColumnViewModel.SleeveProductEnts.FirstOrDefault(p => p.SelProductInfo.ColumnValue2 == Corner_SleeveProduct_Up.SelProductInfo.ColumnValue2);
                if (first != null)//存在则取第一个，避免为空
                {
                    Corner_Sleeve_Type_Up = first.Name;
                }
                else
                {
                    SetValue(Corner_Sleeve_Type_UpProperty, "");
                }
            }
            else
            {
                Corner_SleeveProduct_Up = product;//更改套筒类型
            }

            // Runs only after every name and product has been settled. The three upper-sleeve
            // links run only when IsTopColumn is 0, the same condition that guards replacing the
            // upper sleeves above.
            WantToModify(() =>
            {
                LinkSet_SleeveProduct_B();
                LinkSet_SleeveProduct_H();
                LinkSet_SleeveProduct_Corner();
                if (IsTopColumn == 0)
                {
                    LinkSet_SleeveProduct_B_Up();
                    LinkSet_SleeveProduct_H_Up();
                    LinkSet_SleeveProduct_Corner_Up();
                }
               
            });

            // Raised last so that controls show the names as left by the replacements above.
            OnPropertyChanged("B_Sleeve_Type");
            OnPropertyChanged("B_Sleeve_Type_Up");
            OnPropertyChanged("H_Sleeve_Type");
            OnPropertyChanged("H_Sleeve_Type_Up");
            OnPropertyChanged("Corner_Sleeve_Type");
            OnPropertyChanged("Corner_Sleeve_Type_Up");
        }
        #endregion









        #region 吊钩设置
        // Hoist_Qr 参数相关联的属性
        public double Hoist_Qr
        {
            // The Hoist values pass straight through to the parameter store with no range check;
            // Hoist_Type is int-backed.
            get => (double)GetValue(Hoist_QrProperty);
            set => SetValue(Hoist_QrProperty, value);
        }

        // Hoist_Type 参数相关联的属性
        public int Hoist_Type
        {
            get => (int)GetValue(Hoist_TypeProperty);
            set => SetValue(Hoist_TypeProperty, value);
        }

        // Hoist_Distance_ToLeft1 参数相关联的属性
        public double Hoist_Distance_ToLeft1
        {
            get => (double)GetValue(Hoist_Distance_ToLeft1Property);
            set => SetValue(Hoist_Distance_ToLeft1Property, value);
        }

        // Hoist_Distance_ToBottom1 参数相关联的属性
        public double Hoist_Distance_ToBottom1
        {
            get => (double)GetValue(Hoist_Distance_ToBottom1Property);
            set => SetValue(Hoist_Distance_ToBottom1Property, value);
        }

        // Hoist_Angle1 参数相关联的属性
        public double Hoist_Angle1
        {
            get => (double)GetValue(Hoist_Angle1Property);
            set => SetValue(Hoist_Angle1Property, value);
        }
        #endregion


    }
}

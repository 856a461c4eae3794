/*
 * Four abstract placement bases for items attached to a host family instance: two horizontal ones
 * (a pipe group and a hand hole) and two vertical ones (rectangular and round openings). Each
 * overrides Init to fix the orientation. Each overrides OnCreateInstance to turn a millimetre
 * parameter dictionary into a new Revit family instance, and GetInstanceParams to read such a
 * dictionary back from an existing instance or supply defaults when none is given. The dictionary
 * keys are the same Chinese parameter names in both directions, so values read by
 * GetInstanceParams can be fed back into OnCreateInstance. Lengths travel in millimetres and are
 * converted to Revit internal units only when written to or read from the instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using BeePC_ResourceLibrary.CommonLibrary;
using BeePC_ResourceLibrary.RevitLibrary;

namespace BeePC_Model.ParamModel.Attached
{
    /// <summary>
    /// 水平二类构件构件类型
    /// </summary>
    public abstract class BeePCComponentSymbolBase_Piping_Horizontal : BeePCComponentSymbolBase
    {
        public BeePCComponentSymbolBase_Piping_Horizontal(FamilySymbol fs) : base(fs)
        {
        }

        /// <summary>
        /// Marks pipe groups as horizontal components; the two hole bases further down set Vertical
        /// instead.
        /// </summary>
        public override void Init()
        {
            this.ComponentOrientation = ComponentOrientationENUM.Horizontal;
        }

        /// <summary>
        /// Maps the integer 方向 code to a facing direction and a hand direction, then places the
        /// instance through the shared CreateFamilyInstance helper with the stored 旋转角度, and
        /// finally writes the pipe parameters. Every key read here must be present in
        /// instanceParams, as GetInstanceParams produces it; a missing key makes the dictionary
        /// indexer throw KeyNotFoundException.
        /// </summary>
        protected override FamilyInstance OnCreateInstance(FamilyInstance fi, XYZ xyz, Dictionary<string, double> instanceParams)
        {
            var wallloc = fi.SuperComponent.Location as LocationPoint;
            var normal = wallloc.Point;//预制墙的现在位置
            XYZ direction = XYZ.Zero;
            XYZ handOrientation = XYZ.Zero;

            // Codes 1 and 3 set only the direction (+X and −X) and leave handOrientation at zero,
            // while codes 2 and 4 pair −Y with +X and +Y with −X. Any other code leaves both
            // vectors at zero.
            if (instanceParams["方向"].IsAlmostEqualTo(1))
            {
                // 图纸方向为1,左:沿X轴正方向
                direction = XYZ.BasisX;
            }
            else if (instanceParams["方向"].IsAlmostEqualTo(3))
            {
                //图纸方向为3,右:沿X轴负方向
                direction = -XYZ.BasisX;
            }
            else if (instanceParams["方向"].IsAlmostEqualTo(2))
            {
                //图纸方向为2,上:沿Y负方向
                direction = -XYZ.BasisY;
                handOrientation = XYZ.BasisX;
            }
            else if (instanceParams["方向"].IsAlmostEqualTo(4))
            {
                //图纸方向为4,下:沿Y正方向
                direction = XYZ.BasisY;
                handOrientation = -XYZ.BasisX;
            }

            // Unlike the hand hole, which always passes 0, the pipe group forwards the rotation
            // angle measured by GetInstanceParams, so a recreated group keeps its own turn
            // relative to the host.
            var fi1 = BeePCComponentSymbolBase.CreateFamilyInstance(Fs, fi, xyz, direction, handOrientation, instanceParams["旋转角度"]);

            //设置参数
            if (fi1 != null)
            {
                // Each length is given in millimetres and converted to Revit's internal feet; for
                // example, the default 配管长度 of 300 mm becomes about 0.984 ft.
                fi1.SetParamValue("配管长度", instanceParams["配管长度"].ConvertToInternalUnits(DisplayUnitType.DUT_MILLIMETERS));
                fi1.SetParamValue("配管上突出长度", instanceParams["配管上突出长度"].ConvertToInternalUnits(DisplayUnitType.DUT_MILLIMETERS));
                fi1.SetParamValue("配管下突出长度", instanceParams["配管下突出长度"].ConvertToInternalUnits(DisplayUnitType.DUT_MILLIMETERS));
                fi1.SetParamValue("配管直径", instanceParams["配管直径"].ConvertToInternalUnits(DisplayUnitType.DUT_MILLIMETERS));
                fi1.SetParamValue("配管间距", instanceParams["配管间距"].ConvertToInternalUnits(DisplayUnitType.DUT_MILLIMETERS));
                // The count is held as a double in the dictionary and truncated by the cast, so
                // 2.9 would write 2.
                fi1.SetParamValue("配管数量", (int)instanceParams["配管数量"]);
            }

            // Returns null when the helper produced no instance, and in that case no parameters
            // are written.
            return fi1;
        }

        /// <summary>
        /// Rebuilds the dictionary from a placed instance, or returns defaults when fi is null. The
        /// 方向 code comes from comparing the instance's normal with the host's local axes moved into
        /// world space, so the code is the same however the host itself is rotated in the model.
        /// </summary>
        public override Dictionary<string, double> GetInstanceParams(FamilyInstance fi)
        {
            var instanceParams = new Dictionary<string, double>();
            if (fi != null)
            {
                //构件自身旋转角度

                XYZ normal = fi.GetFamilyInstanceNormal();
                // The host must be a FamilyInstance; hostTransform turns the host's local X and Y
                // axes into world vectors for the four comparisons below.
                Transform hostTransform = (fi.Host as FamilyInstance).GetTotalTransform();

                //放置准换参数
                if (normal.IsAlmostEqualTo(hostTransform.OfVector(XYZ.BasisX)))
                {
                    //HandOrientation: {X = 1，Y = 0，Z = 0}       
                    //
                    // 从顶部看：                              
                    //
                    //          上
                    //          
                    //                                         
                    //左                             右  
                    //                                        
                    //          ↓ (图纸方向:3)                 
                    //          下                             

                    instanceParams.Add("方向", 1); // 往  右 为3
                }
                else if (normal.IsAlmostEqualTo(hostTransform.OfVector(-XYZ.BasisY)))
                {
                    //HandOrientation: {X = 0，Y = 1，Z = 0}       
                    //
                    // 从顶部看：                              
                    //
                    //          上
                    //          ↓ (图纸方向:4)                      
                    //                                         
                    //左                             右  
                    //                                        
                    //                                        
                    //          下                           

                    instanceParams.Add("方向", 2); //往 下 为4
                }
                else if (normal.IsAlmostEqualTo(hostTransform.OfVector(-XYZ.BasisX)))
                {
                    //HandOrientation: {X =-1，Y = 0，Z = 0}       
                    //                                  
                    // 从顶部看：                         
                    //                                    
                    //     上                           
                    //                                  
                    //左                             右 
                    //                                 
                    //                                    
                    //     下   ↑ (图纸方向:1)         

                    instanceParams.Add("方向", 3); //往左 为1
                }
                else if (normal.IsAlmostEqualTo(hostTransform.OfVector(XYZ.BasisY)))
                {
                    //HandOrientation: {X = 0，Y =-1，Z = 0}       
                    //                                  
                    // 从顶部看：                         
                    //          ↑ (图纸方向:2)            
                    //  上                              
                    //                                  
                    //左                             右 
                    //                                 
                    //                                    
                    //  下                                
                    //                                  

                    instanceParams.Add("方向", 4); // 往 上 为2
                }

                // Both branches measure the instance's own rotation relative to the host. The
                // host's hand angle from world X about Z builds a rotation that turns a reference
                // vector (+X for code 2, −X otherwise) into the host frame, and the angle from
                // that vector to the instance's hand direction about its normal becomes 旋转角度. For
                // example, a host hand along +Y gives π/2 and turns +X into +Y, so a code-2
                // instance whose hand also points along +Y reads 0.
                if (instanceParams["方向"].IsAlmostEqualTo(2))
                {
                    var rot = Transform.CreateRotationAtPoint(XYZ.BasisZ, XYZ.BasisX.AngleOnPlaneTo((fi.Host as FamilyInstance).HandOrientation, XYZ.BasisZ), XYZ.Zero);
                    instanceParams.Add("旋转角度", rot.OfVector(XYZ.BasisX).AngleOnPlaneTo(fi.HandOrientation, normal));
                }
                else
                {
                    var rot = Transform.CreateRotationAtPoint(XYZ.BasisZ, XYZ.BasisX.AngleOnPlaneTo((fi.Host as FamilyInstance).HandOrientation, XYZ.BasisZ), XYZ.Zero);
                    instanceParams.Add("旋转角度", rot.OfVector(-XYZ.BasisX).AngleOnPlaneTo(fi.HandOrientation, normal));
                }

                // The value from GetValue is converted from internal units to millimetres, the
                // inverse of the conversion applied in OnCreateInstance.
                instanceParams.Add("配管长度", GetValue(fi, "配管长度").ConvertFromInternalUnits_MilliMeters());
                instanceParams.Add("配管上突出长度", GetValue(fi, "配管上突出长度").ConvertFromInternalUnits_MilliMeters());
                instanceParams.Add("配管下突出长度", GetValue(fi, "配管下突出长度").ConvertFromInternalUnits_MilliMeters());
                instanceParams.Add("配管直径", GetValue(fi, "配管直径").ConvertFromInternalUnits_MilliMeters());
                instanceParams.Add("配管间距", GetValue(fi, "配管间距").ConvertFromInternalUnits_MilliMeters());
                // The count is read with AsInteger from the first parameter of that name and
                // widened to double for the dictionary.
                instanceParams.Add("配管数量", fi.GetParameters("配管数量").FirstOrDefault().AsInteger());
            }
            else
            {
                //实例化旋转角度
                instanceParams.Add("旋转角度", 0);
                // Defaults used when there is no instance: code 2, zero rotation, and millimetre
                // sizes for a two-pipe group.
                instanceParams.Add("方向", 2);//默认往 下 为4
                instanceParams.Add("配管长度", 300);
                instanceParams.Add("配管上突出长度", 20);
                instanceParams.Add("配管下突出长度", 30);
                instanceParams.Add("配管直径", 20);
                instanceParams.Add("配管间距", 44);
                instanceParams.Add("配管数量", 2);
            }
            return instanceParams;
        }
    }

    /// <summary>
    /// 手孔放置
    /// </summary>
    public abstract class BeePCComponentSymbolBase_HandHole_Horizontal : BeePCComponentSymbolBase
    {
        public BeePCComponentSymbolBase_HandHole_Horizontal(FamilySymbol fs) : base(fs)
        {

        }

        public override void Init()
        {
            this.ComponentOrientation = ComponentOrientationENUM.Horizontal;
        }

        /// <summary>
        /// Uses the same direction mapping as the pipe group, but the rotation passed to
        /// CreateFamilyInstance is always 0. Only the four hand-hole dimensions are written, each
        /// converted from millimetres.
        /// </summary>
        protected override FamilyInstance OnCreateInstance(FamilyInstance fi, XYZ xyz, Dictionary<string, double> instanceParams)
        {
            var wallloc = fi.SuperComponent.Location as LocationPoint;
            var normal = wallloc.Point;//预制墙的现在位置
            XYZ direction = XYZ.Zero;
            XYZ handOrientation = XYZ.Zero;

            if (instanceParams["方向"].IsAlmostEqualTo(1))
            {
                // 图纸方向为1,左:沿X轴正方向
                direction = XYZ.BasisX;
            }
            else if (instanceParams["方向"].IsAlmostEqualTo(3))
            {
                //图纸方向为3,右:沿X轴负方向
                direction = -XYZ.BasisX;
            }
            else if (instanceParams["方向"].IsAlmostEqualTo(2))
            {
                //图纸方向为2,上:沿Y负方向
                direction = -XYZ.BasisY;
                handOrientation = XYZ.BasisX;
            }
            else if (instanceParams["方向"].IsAlmostEqualTo(4))
            {
                //图纸方向为4,下:沿Y正方向
                direction = XYZ.BasisY;
                handOrientation = -XYZ.BasisX;
            }

            // The hand hole has no 旋转角度 entry, and its GetInstanceParams never produces one, so
            // the rotation is fixed at 0.
            var fi1 = BeePCComponentSymbolBase.CreateFamilyInstance(Fs, fi, xyz, direction, handOrientation, 0);

            //设置参数
            if (fi1 != null)
            {
                fi1.SetParamValue("手孔上底面长", instanceParams["手孔上底面长"].ConvertToInternalUnits(DisplayUnitType.DUT_MILLIMETERS));
                fi1.SetParamValue("手孔下底面长", instanceParams["手孔下底面长"].ConvertToInternalUnits(DisplayUnitType.DUT_MILLIMETERS));
                fi1.SetParamValue("手孔高度", instanceParams["手孔高度"].ConvertToInternalUnits(DisplayUnitType.DUT_MILLIMETERS));
                fi1.SetParamValue("手孔厚度", instanceParams["手孔厚度"].ConvertToInternalUnits(DisplayUnitType.DUT_MILLIMETERS));
            }

            return fi1;
        }

        /// <summary>
        /// Uses the same 方向 detection as the pipe group; the result carries no rotation angle, only
        /// the direction code and four millimetre sizes.
        /// </summary>
        public override Dictionary<string, double> GetInstanceParams(FamilyInstance fi)
        {
            var instanceParams = new Dictionary<string, double>();
            if (fi != null)
            {
                //构件自身旋转角度

                XYZ normal = fi.GetFamilyInstanceNormal();
                Transform hostTransform = (fi.Host as FamilyInstance).GetTotalTransform();

                //放置准换参数
                if (normal.IsAlmostEqualTo(hostTransform.OfVector(XYZ.BasisX)))
                {
                    //HandOrientation: {X = 1，Y = 0，Z = 0}       
                    //
                    // 从顶部看：                              
                    //
                    //          上
                    //          
                    //                                         
                    //左                             右  
                    //                                        
                    //          ↓ (图纸方向:3)                 
                    //          下                             

                    instanceParams.Add("方向", 1); // 往  右 为3
                }
                else if (normal.IsAlmostEqualTo(hostTransform.OfVector(-XYZ.BasisY)))
                {
                    //HandOrientation: {X = 0，Y = 1，Z = 0}       
                    //
                    // 从顶部看：                              
                    //
                    //          上
                    //          ↓ (图纸方向:4)                      
                    //                                         
                    //左                             右  
                    //                                        
                    //                                        
                    //          下                           

                    instanceParams.Add("方向", 2); //往 下 为4
                }
                else if (normal.IsAlmostEqualTo(hostTransform.OfVector(-XYZ.BasisX)))
                {
                    //HandOrientation: {X =-1，Y = 0，Z = 0}       
                    //                                  
                    // 从顶部看：                         
                    //                                    
                    //     上                           
                    //                                  
                    //左                             右 
                    //                                 
                    //                                    
                    //     下   ↑ (图纸方向:1)         

                    instanceParams.Add("方向", 3); //往左 为1
                }
                else if (normal.IsAlmostEqualTo(hostTransform.OfVector(XYZ.BasisY)))
                {
                    //HandOrientation: {X = 0，Y =-1，Z = 0}       
                    //                                  
                    // 从顶部看：                         
                    //          ↑ (图纸方向:2)            
                    //  上                              
                    //                                  
                    //左                             右 
                    //                                 
                    //                                    
                    //  下                                
                    //                                  

                    instanceParams.Add("方向", 4); // 往 上 为2
                }

                // Each size is converted back from internal units to millimetres so the dictionary
                // can be passed directly to OnCreateInstance.
                instanceParams.Add("手孔上底面长", GetValue(fi, "手孔上底面长").ConvertFromInternalUnits_MilliMeters());
                instanceParams.Add("手孔下底面长", GetValue(fi, "手孔下底面长").ConvertFromInternalUnits_MilliMeters());
                instanceParams.Add("手孔高度", GetValue(fi, "手孔高度").ConvertFromInternalUnits_MilliMeters());
                instanceParams.Add("手孔厚度", GetValue(fi, "手孔厚度").ConvertFromInternalUnits_MilliMeters());
            }
            else
            {
                // Defaults for a new hand hole, in millimetres: code 2, plus the upper and lower
                // lengths, the height and the thickness.
                instanceParams.Add("方向", 2);//默认往 下 为4
                instanceParams.Add("手孔上底面长", 130);
                instanceParams.Add("手孔下底面长", 140);
                instanceParams.Add("手孔高度", 200);
                instanceParams.Add("手孔厚度", 90);
            }
            return instanceParams;
        }
    }




    /// <summary>
    /// 矩形孔洞构件基类
    /// </summary>
    public abstract class BeePCComponentSymbolBase_Hole_Rect : BeePCComponentSymbolBase
    {
        /// <summary>
        /// Both hole bases report themselves as attached components.
        /// </summary>
        public override ComponentypeENUM ComponentType => ComponentypeENUM.Attached;

        public BeePCComponentSymbolBase_Hole_Rect(FamilySymbol fs) : base(fs) { }

        /// <summary>
        /// Holes count as vertical, unlike the horizontal pipe group and hand hole.
        /// </summary>
        public override void Init()
        {
            this.ComponentOrientation = ComponentOrientationENUM.Vertical;
        }

        /// <summary>
        /// Places the opening on the host face whose normal is world Z, at the host's location plus
        /// an offset turned into the host frame. It then sets the opening's size and copies the
        /// host slab thickness. When no such face is found it shows a message box and returns null.
        /// </summary>
        protected override FamilyInstance OnCreateInstance(FamilyInstance fi, XYZ xyz, Dictionary<string, double> instanceParams)
        {
            FamilyInstance fi1 = null;

            var wallLocation = (fi.Location as LocationPoint).Point;//预制墙的现在位置
            // The face is looked up with the offset exactly as given, before the offset is rotated
            // on the next line.
            var face = fi.GetFace_ByFaceNormalAndOrigin(XYZ.BasisZ, xyz);//获取平面
            if (face != null)
            {
                // The offset xyz is given in the host's frame, and rotating it about Z by the
                // host's hand angle from world X turns it into a world offset. For example, a hand
                // along +Y gives 90°, so (100, 0, 0) becomes (0, 100, 0).
                xyz = Transform.CreateRotationAtPoint(XYZ.BasisZ, XYZ.BasisX.AngleOnPlaneTo(fi.HandOrientation, XYZ.BasisZ), XYZ.Zero).OfPoint(xyz);//对xyz偏移量进行修正
                // The hole is hosted on the face's reference with world X as its reference
                // direction. It is then rotated about a vertical line through its insertion point
                // by the same hand angle, so its edges line up with the host.
                fi1 = fi.Document.Create.NewFamilyInstance(face.Reference, wallLocation + xyz, XYZ.BasisX, this.Fs);//放置 孔洞
                ElementTransformUtils.RotateElement(fi.Document, fi1.Id, Autodesk.Revit.DB.Line.CreateBound(wallLocation + xyz, wallLocation + xyz + XYZ.BasisZ), XYZ.BasisX.AngleOnPlaneTo(fi.HandOrientation, XYZ.BasisZ));

                // The keys are crossed: dictionary 长 sets the family's 宽, and dictionary 宽 sets
                // its 长. GetInstanceParams crosses them back, so a round trip keeps the values;
                // for example, 长 = 200 and 宽 = 100 write 宽 200 mm and 长 100 mm, which read back as
                // 长 200 and 宽 100. Each key is optional.
                if (instanceParams.ContainsKey("长"))
                {
                    SetValue(fi1, "宽", instanceParams["长"].ConvertToInternalUnits_MilliMeters());
                }

                if (instanceParams.ContainsKey("宽"))
                {
                    SetValue(fi1, "长", instanceParams["宽"].ConvertToInternalUnits_MilliMeters());
                }

                // The thickness comes from the super component's type rather than the dictionary,
                // chosen by the host family name. It uses 预制板厚 for names in
                // FloorSelectionFilter.SubNames, 阳台板厚BH for names in
                // BalconyFloorSelectionFilter.SubNames, and sets nothing otherwise. The value is
                // already in internal units, so it is written without conversion.
                if (FloorSelectionFilter.SubNames.Contains(fi.Symbol.FamilyName))
                {
                    SetValue(fi1, "厚", (fi.SuperComponent as FamilyInstance).Symbol.GetParameters("预制板厚").First().AsDouble());
                }
                else if (BalconyFloorSelectionFilter.SubNames.Contains(fi.Symbol.FamilyName))
                {
                    SetValue(fi1, "厚", (fi.SuperComponent as FamilyInstance).Symbol.GetParameters("阳台板厚BH").First().AsDouble());
                }
            }
            else
            {
                // The message names the parent and this type; no instance is created and null is
                // returned.
                BeePCMessageBox.Show("未找到平面，故[" + this.Parent.Name + ":" + Name + "]无法生成");
            }

            return fi1;
        }

        /// <summary>
        /// With no instance, returns a 100 mm by 100 mm opening 150 mm thick. Otherwise it reads
        /// the first parameter of each name and converts it to millimetres, swapping 长 and 宽 to
        /// mirror OnCreateInstance.
        /// </summary>
        public override Dictionary<string, double> GetInstanceParams(FamilyInstance fi)
        {
            Dictionary<string, double> instanceParams = new Dictionary<string, double>();
            if (fi == null)
            {
                instanceParams.Add("宽", 100);
                instanceParams.Add("长", 100);
                instanceParams.Add("厚", 150);
            }
            else
            {
                instanceParams.Add("宽", fi.GetParameters("长").First().AsDouble().ConvertFromInternalUnits_MilliMeters());
                instanceParams.Add("长", fi.GetParameters("宽").First().AsDouble().ConvertFromInternalUnits_MilliMeters());
                instanceParams.Add("厚", fi.GetParameters("厚").First().AsDouble().ConvertFromInternalUnits_MilliMeters());
            }
            return instanceParams;
        }
    }


    /// <summary>
    /// 圆形孔洞构件基类
    /// </summary>
    public abstract class BeePCComponentSymbolBase_Hole_Round : BeePCComponentSymbolBase
    {
        public override ComponentypeENUM ComponentType => ComponentypeENUM.Attached;

        public BeePCComponentSymbolBase_Hole_Round(FamilySymbol fs) : base(fs) { }

        public override void Init()
        {
            this.ComponentOrientation = ComponentOrientationENUM.Vertical;
        }

        /// <summary>
        /// Uses the same placement as the rectangular hole, but hosts the opening with −X as the
        /// reference direction and sizes it by a single 直径.
        /// </summary>
        protected override FamilyInstance OnCreateInstance(FamilyInstance fi, XYZ xyz, Dictionary<string, double> instanceParams)
        {
            FamilyInstance fi1 = null;
            var wallLocation = (fi.Location as LocationPoint).Point;//预制墙的现在位置
            var face = fi.GetFace_ByFaceNormalAndOrigin(XYZ.BasisZ, xyz);//获取平面
            if (face != null)
            {
                xyz = Transform.CreateRotationAtPoint(XYZ.BasisZ, XYZ.BasisX.AngleOnPlaneTo(fi.HandOrientation, XYZ.BasisZ), XYZ.Zero).OfPoint(xyz);//对xyz偏移量进行修正
                fi1 = fi.Document.Create.NewFamilyInstance(face.Reference, wallLocation + xyz, -XYZ.BasisX, this.Fs);//放置 孔洞
                ElementTransformUtils.RotateElement(fi.Document, fi1.Id, Autodesk.Revit.DB.Line.CreateBound(wallLocation + xyz, wallLocation + xyz + XYZ.BasisZ), XYZ.BasisX.AngleOnPlaneTo(fi.HandOrientation, XYZ.BasisZ));

                // 直径 is optional and, when present, is converted from millimetres; for example,
                // the default 150 mm is about 0.492 ft.
                if (instanceParams.ContainsKey("直径"))
                {
                    SetValue(fi1, "直径", instanceParams["直径"].ConvertToInternalUnits_MilliMeters());
                }

                // As for rectangular holes, the thickness is copied unconverted from the host's
                // type parameter chosen by family name, and the dictionary's 厚 entry is not read
                // here.
                if (FloorSelectionFilter.SubNames.Contains(fi.Symbol.FamilyName))
                {
                    SetValue(fi1, "厚", (fi.SuperComponent as FamilyInstance).Symbol.GetParameters("预制板厚").First().AsDouble());
                }
                else if (BalconyFloorSelectionFilter.SubNames.Contains(fi.Symbol.FamilyName))
                {
                    SetValue(fi1, "厚", (fi.SuperComponent as FamilyInstance).Symbol.GetParameters("阳台板厚BH").First().AsDouble());
                }
            }
            else
            {
                BeePCMessageBox.Show("未找到平面，故[" + this.Parent.Name + ":" + Name + "]无法生成");
            }
            return fi1;
        }

        /// <summary>
        /// Defaults to a 150 mm diameter and 150 mm thickness when there is no instance; otherwise
        /// it reads both values from the instance and converts them to millimetres.
        /// </summary>
        public override Dictionary<string, double> GetInstanceParams(FamilyInstance fi)
        {
            Dictionary<string, double> instanceParams = new Dictionary<string, double>();
            if (fi == null)
            {
                instanceParams.Add("直径", 150);
                instanceParams.Add("厚", 150);
            }
            else
            {
                instanceParams.Add("直径", fi.GetParameters("直径").First().AsDouble().ConvertFromInternalUnits_MilliMeters());
                instanceParams.Add("厚", fi.GetParameters("厚").First().AsDouble().ConvertFromInternalUnits_MilliMeters());
            }
            return instanceParams;
        }
    }
}
